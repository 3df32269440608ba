/*
 * Declares a contract for anything that takes damage as a HealthEventData payload.
 */
using UnityEngine;

namespace UltimateSurvival
{
    public interface IDamageable
    {
        void ReceiveDamage(HealthEventData damageData);
    }
}
