/*
 * Categorizes gameplay sounds such as footsteps, impacts, chopping, jumping, landing and
 * penetration.
 */
using UnityEngine;

namespace UltimateSurvival
{
    public enum SoundType { Footstep, BulletImpact, Chop, Hit, Jump, Land, SpearPenetration, ArrowPenetration }
}
