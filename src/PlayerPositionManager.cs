/*
 * Prepares the level scene for currentLevel, a static index set before the scene loads. Start
 * keeps only that level's items, destroying the others, and toggles the characters, the button and
 * the shark counter, with level 0 set up differently from the rest. A blocking object stays up for
 * 0.2 s until the player is moved to that level's start point.
 */
using UnityEngine;

public class PlayerPositionManager : MonoBehaviour {
    public GameManager mGameManager;

    public GameObject[] playerPositions;
    public GameObject[] levelItems;
    public GameObject playerHolder;
    public GameObject Girl, Boy, blockOut, boatToManBtn;
    public GameObject SharkCounterText;
    /// <summary>
    /// Static, so it keeps its value across scene loads; it also indexes the per-level data used by
    /// GameManager and TimeManager.
    /// </summary>
    public static int currentLevel;
    
	// Use this for initialization
    void Awake() {
        blockOut.SetActive(true);
    }
	void Start () {
        showHideLevelItems(currentLevel);
        Invoke("playerPosition", 0.2f);
	}
	
    void playerPosition() {
        setPlayerPosition(currentLevel);
        blockOut.SetActive(false);
        
    }


    void showHideLevelItems(int num) {
        for (int a = 0; a < levelItems.Length; a++) {
            if (a == num) {
                if (a == 0) {
                    Girl.SetActive(true);
                    Boy.SetActive(true);
                    boatToManBtn.SetActive(false);
                    SharkCounterText.SetActive(false);
                } else {
                    Girl.SetActive(false);
                    Boy.SetActive(false);
                    boatToManBtn.SetActive(true);
                    SharkCounterText.SetActive(true);
                }
                levelItems[a].SetActive(true);
            } else {
                Destroy(levelItems[a]);
            }
        }
    }

    void setPlayerPosition(int num) {
        for (int a = 0; a < playerPositions.Length; a++) {
            if (a == num) {
                // Moves the holder's first child, not the holder itself, to the marker's position
                // and rotation; markers of other levels are only deactivated.
                playerHolder.transform.GetChild(0).gameObject.transform.position = playerPositions[a].transform.position;
                playerHolder.transform.GetChild(0).gameObject.transform.rotation = playerPositions[a].transform.rotation;
            } else {
                playerPositions[a].SetActive(false);
            }
        }
    }
}
