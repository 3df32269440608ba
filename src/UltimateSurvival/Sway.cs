using System;
using UnityEngine;

namespace UltimateSurvival {
    /// <summary>
    /// Sway is a plain serializable class. This means that is does not inherit from the MonoBehavior class.
    /// </summary>
    [System.Serializable]
    public class Sway {
        /// <summary>
        /// When disabled, CalculateSway returns early and Value keeps its last result rather than
        /// easing back to zero.
        /// </summary>
        [SerializeField] bool Enabled;
        [SerializeField] Vector2 Magnitude;
        [SerializeField] float LerpSpeed;

        public Vector2 Value { get; private set; }

        /// <summary>
        /// Shallow copy; every field is a value type, so the clone's sway state is independent of
        /// this one.
        /// </summary>
        public Sway GetClone() {
            return (Sway) base.MemberwiseClone () ;
        }

        public void CalculateSway(Vector2 input, float deltaTime) {
            if(!Enabled) return;

            // Per-axis product: Magnitude (2, 1) with input (0.5, -1) gives (1, -1).
            var desiredSway = Magnitude;
            desiredSway.Scale(input);

            // Lerp clamps t, so deltaTime * LerpSpeed at or above 1 snaps straight to the target.
            Value = Vector2.Lerp(Value, desiredSway, deltaTime * LerpSpeed);
        }
    }
}
