/*
 * Static helpers that find tagged scene objects and return lists of their transforms or world
 * positions, plus a generator of scattered points around a transform. Each tag lookup runs a fresh
 * GameObject.FindGameObjectsWithTag search, so results reflect only the objects active at call
 * time, and nothing is cached between calls.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UltimateSurvival
{
    public static class ScriptUtilities
    {
        public static List<Transform> GetTransformsByTag(string tag)
        {
            GameObject[] taggedObjects = GameObject.FindGameObjectsWithTag(tag);

            List<Transform> transforms = new List<Transform>();
            for (int i = 0; i < taggedObjects.Length; i++)
            {
                transforms.Add(taggedObjects[i].transform);
            }

            return transforms;
        }

        /// <summary>
        /// Always assigns a new list to posS, even when nothing matches; the result is true only
        /// when at least one position was found.
        /// </summary>
        public static bool GetTransformsPositionsByTag(string tag, out List<Vector3> posS)
        {
            bool hasSuccessfulFind = false;
            const int minPosCount = 0;

            var taggedObjects = GameObject.FindGameObjectsWithTag(tag);

            posS = new List<Vector3>();
            for (int i = 0; i < taggedObjects.Length; i++)
            {
                posS.Add(taggedObjects[i].transform.position);
            }

            if(posS.Count > minPosCount)
            {
                hasSuccessfulFind = true;
            }

            return hasSuccessfulFind;
        }

        /// <summary>
        /// Builds amount points, each drawn from a sphere of the given radius and flattened to the
        /// transform's height; an amount of zero or less yields an empty list.
        /// </summary>
        public static List<Vector3> GetRandomPositionsAroundTransform(Transform transform, int amount = 5, int radius = 5, float distanceBtwPoints = 5f)
        {
            List<Vector3> positions = new List<Vector3>();

            for (int i = 0; i < amount; i++)
            {
                Vector3 currentPos = Random.insideUnitSphere * radius + transform.position;
                currentPos.y = transform.position.y; // supposing that the positions from walk is horizontal wth the target

                // Spacing is checked only against the point added just before, not against all
                // earlier points.
                if (Extensions.IndexIsValid(positions, i - 1)) // first iteration is used as ref so no check
                {     
                    float distanceBtwCurrentAndLast = Vector3.Distance(currentPos, positions[i - 1]);
                    if (distanceBtwCurrentAndLast < distanceBtwPoints)
                    {
                        // A point that is too close is pushed by its distance along both X and Z.
                        // For example, a gap of 2 moves it by (2, 0, 2), about 2.83 units. The
                        // moved point is not rechecked and can end up outside the radius.
                        currentPos += new Vector3(distanceBtwCurrentAndLast, 0, distanceBtwCurrentAndLast);
                    }               
                }

                positions.Add(currentPos);
            }

            return positions;
        }
    }
}
