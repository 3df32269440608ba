using System.Collections.Generic;
using UnityEngine;

namespace UltimateSurvival {
    public class ProbabilityUtils : MonoBehaviour {
        /// <summary>
        /// Weights need not sum to 1, but they must be non-negative and the list must hold at least
        /// one entry.
        /// </summary>
        public static int RandomChoiceFollowingDistribution(List<float> probabilities) {
            // compute distribution function of the random variable
            float[] probabilityDistribution = new float[probabilities.Count];
            float totalProba = 0;
            for (int i = 0; i < probabilities.Count; i++) {
                // Running total: weights [1, 3] give [1, 4].
                probabilityDistribution[i] = totalProba + probabilities[i];
                totalProba = probabilityDistribution[i];
            }

            // get random number
            float randomVariable = Random.Range(0.0f, probabilityDistribution[probabilities.Count - 1]);

            // get random index which will have the random number following the objects probabilities
            int randomIndex = System.Array.BinarySearch(probabilityDistribution, randomVariable);
            // A negative result is the complement of the next larger entry; with [1, 4], a draw of
            // 2.5 picks index 1.
            if (randomIndex < 0)
                randomIndex = ~randomIndex;

            return randomIndex;
        }
    }
}
