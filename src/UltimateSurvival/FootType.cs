/*
 * Distinguishes the left and right foot, with Left as the zero default.
 */
using UnityEngine;

namespace UltimateSurvival {
    public enum FootType { Left, Right }
}
