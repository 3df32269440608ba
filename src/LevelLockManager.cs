/*
 * Builds the level-selection screen from saved progress. Awake reads the nine unlock flags and ten
 * star counts from PlayerPrefs; Start copies the flags into levelLocks, then disables the buttons
 * of locked levels and lights earned stars. A button passes its index to startLevel, which stores
 * it in PlayerPositionManager.currentLevel before loading.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLockManager : MonoBehaviour {

    public GameObject[]
        OnStarsLevelOne,
        OnStarsLevelTwo,
        OnStarsLevelThree,
        OnStarsLevelFour,
        OnStarsLevelFive,
        OnStarsLevelSix,
        OnStarsLevelSeven,
        OnStarsLevelEight,
        OnStarsLevelNine,
        OnStarsLevelTen;

    int
        levelOneStars,
        levelTwoStars,
        levelThreeStars,
        levelFourStars,
        levelFiveStars,
        levelSixStars,
        levelSevenStars,
        levelEightStars,
        levelNineStars,
        levelTenStars;

    

    /// <summary>
    /// Level one has no flag; buttons[a] is paired with levelLocks[a], so buttons[0] belongs to
    /// level two.
    /// </summary>
    int
        levelTwo,
        levelThree,
        levelFour,
        levelFive,
        levelSix,
        levelSeven,
        levelEight,
        levelNine,
        levelTen;

    public GameObject[] buttons;
    /// <summary>
    /// Nine entries, one for each lockable level; lockUnlock walks this length, so buttons needs at
    /// least nine entries.
    /// </summary>
    int[] levelLocks = new int[9];

    private void Awake() {
        levelTwo = PlayerPrefs.GetInt("levelTwo");
        // The key is spelled levelThere to match what GameManager.unlockLevels writes.
        levelThree = PlayerPrefs.GetInt("levelThere");
        levelFour = PlayerPrefs.GetInt("levelFour");
        levelFive = PlayerPrefs.GetInt("levelFive");
        levelSix = PlayerPrefs.GetInt("levelSix");
        levelSeven = PlayerPrefs.GetInt("levelSeven");
        levelEight = PlayerPrefs.GetInt("levelEight");
        levelNine = PlayerPrefs.GetInt("levelNine");
        levelTen = PlayerPrefs.GetInt("levelTen");
        gettingStarValues();
    }

    // Use this for initialization
    void Start () {
        levelLocks[0] = levelTwo;
        levelLocks[1] = levelThree;
        levelLocks[2] = levelFour;
        levelLocks[3] = levelFive;
        levelLocks[4] = levelSix;
        levelLocks[5] = levelSeven;
        levelLocks[6] = levelEight;
        levelLocks[7] = levelNine;
        levelLocks[8] = levelTen;
        lockUnlock();
        allLevelStars();
    }
	
    void lockUnlock() {
        for (int a = 0; a < levelLocks.Length; a++) {
            int value = levelLocks[a];
            // A stored 0, or a missing key, disables the button; any other value destroys the
            // button's second child (index 1) and leaves it interactable.
            if (value == 0) {
                buttons[a].transform.GetComponent<Button>().interactable = false;
            } else {
                Destroy(buttons[a].transform.GetChild(1).gameObject);
            }
        }
    }
    public void startLevel(int levelNumber) {
        // Read by GameManager, PlayerPositionManager and TimeManager in the level scene, which is
        // reached through the loading scene.
        PlayerPositionManager.currentLevel = levelNumber;
        Application.LoadLevel("loading");
    }

    void gettingStarValues() {
         levelOneStars = PlayerPrefs.GetInt("levelOneStars");
         levelTwoStars = PlayerPrefs.GetInt("levelTwoStars");
         levelThreeStars = PlayerPrefs.GetInt("levelThreeStars");
         levelFourStars = PlayerPrefs.GetInt("levelFourStars");
         levelFiveStars = PlayerPrefs.GetInt("levelFiveStars");
         levelSixStars = PlayerPrefs.GetInt("levelSixStars");
         levelSevenStars = PlayerPrefs.GetInt("levelSevenStars");
         levelEightStars = PlayerPrefs.GetInt("levelEightStars");
         levelNineStars = PlayerPrefs.GetInt("levelNineStars");
         levelTenStars = PlayerPrefs.GetInt("levelTenStars");
    }
    void allLevelStars() {
         starRecieved(OnStarsLevelOne, levelOneStars);
         starRecieved(OnStarsLevelTwo, levelTwoStars);
         starRecieved(OnStarsLevelThree, levelThreeStars);
         starRecieved(OnStarsLevelFour, levelFourStars);
         starRecieved(OnStarsLevelFive, levelFiveStars);
         starRecieved(OnStarsLevelSix, levelSixStars);
         starRecieved(OnStarsLevelSeven, levelSevenStars);
         starRecieved(OnStarsLevelEight, levelEightStars);
         starRecieved(OnStarsLevelNine, levelNineStars);
         starRecieved(OnStarsLevelTen, levelTenStars);
    }


    /// <summary>
    /// Lights the first number entries, so 2 lights indexes 0 and 1; 0 lights none, and a count
    /// above the array length would index past it.
    /// </summary>
    public void starRecieved(GameObject[] OnStarsArray, int number) {
        for (int a = 0; a < number; a++) {
            OnStarsArray[a].SetActive(true);
        }
    }

    public void backToMain() {
        Application.LoadLevel("startMenu");
    }

    public void backToShop() {
        UIData._Instance.ShowAd();
        Application.LoadLevel("WeaponsShop");
    }
}
