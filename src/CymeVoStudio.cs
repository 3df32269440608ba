/*
 * Stores each level's objective text and time limit in two parallel arrays of ten entries, where
 * entry i belongs to level i + 1.
 */
using UnityEngine;

/// <summary>
/// Holds each level's objective and time limit, indexed by PlayerPositionManager.currentLevel.
/// </summary>
public class CymeVoStudio : MonoBehaviour {
    public string[] levelObjectives = {
        "Rescue the girl and the boy from the sharks and reach the destination.",
        "Pass the checkpoint, kill the sharks and reach the destination.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out.",
        "Reach the destination before the time runs out."
    };

    /// <summary>
    /// Seconds; every level gets 120, so the array must stay as long as levelObjectives.
    /// </summary>
    public float[] levelTimes = { 120f, 120f, 120f, 120f, 120f, 120f, 120f, 120f, 120f, 120f };
}
