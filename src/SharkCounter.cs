using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the sharks killed in the level and, once all of them are dead, starts the level's
/// LevelComplete.
/// </summary>
public class SharkCounter : MonoBehaviour {
    /// <summary>
    /// Static, so it is reset for each level.
    /// </summary>
    public static int Counter;
    public int sharksInLevel;
    public Text counterText;
    public GameObject levelComplete;

    void Awake() {
        Counter = 0;
    }

    public void CountSharks() {
        counterText.text = "" + Counter;
        if (Counter >= sharksInLevel) {
            levelComplete.SetActive(true);
        }
    }
}
