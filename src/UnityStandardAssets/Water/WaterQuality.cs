/*
 * Defines water quality levels with explicit values from Low as zero to High as two, so higher
 * numbers mean higher quality.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High=2,
        Medium=1,
        Low=0,
    }
}
