/*
 * Drives one level's flow: its menus, the time scale, the shared timer pause flag, and the rewards
 * saved when the player arrives. On load it hides all five panels, fills the objective text for
 * PlayerPositionManager.currentLevel, reads the saved cash and shows the objective menu with time
 * slowed and the timer paused. Pause, time-up and failure each show their panel, request an ad and
 * slow time to 0.1. Completion runs once, guarded by isPlayerReached: it adds cash, asks
 * TimeManager for stars, lights and saves them, unlocks the next level and pauses the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
  
    public CymeVoStudio mCymeVo;
    public AudioSource mAudioSource;
    public AudioClip bgMusic, levelCompleteSound;
    /// <summary>
    /// Set from TimeManager.givingStars in levelComplete and read by savingStarsToPrefs, so it must
    /// be assigned before the stars are saved.
    /// </summary>
    int starsRecieved;

    /// <summary>
    /// Lit in order from index 0; showOnStars indexes up to the star count, which is 1 to 3, so
    /// this needs at least three entries.
    /// </summary>
    public GameObject[] onStars;

    public TimeManager mTimeManager;
   
    
    /// <summary>
    /// Set once the level is completed; it blocks a second levelComplete and stops oppnentWon from
    /// slowing time.
    /// </summary>
    bool isPlayerReached;

    public PlayerPositionManager mPlayerPosManager;

    public Text cashEarn;
    /// <summary>
    /// Shared cash total, read from PlayerPrefs in Start and also changed by
    /// TimeManager.updatePlayerCash; each change is written back under playerCash.
    /// </summary>
    public static int PLAYER_CASH;

    public GameObject 
        
        pauseMenu, 
        levelFailedMenu, 
        levelCompleteMenu, 
        timesUp,
        objectiveMenu;

    public Text objText;
    

    void Awake() {
        // Time.timeScale carries over between scene loads, and restartGame can load a scene while
        // a menu has it at 0.1 or 0.2.
        Time.timeScale = 1.0f;
        pauseMenu.SetActive(false);
        levelFailedMenu.SetActive(false);
        levelCompleteMenu.SetActive(false);
        objectiveMenu.SetActive(false);
        timesUp.SetActive(false);
        
        isPlayerReached = false;
        // Runs in Awake, so currentLevel must already be set by the scene that loaded this one.
        objectiveSetter(PlayerPositionManager.currentLevel);
    }

    // Use this for initialization
    void Start() {
        // GetInt returns 0 when no cash has been saved yet.
        PLAYER_CASH = PlayerPrefs.GetInt("playerCash");
        hideOnStars();
        showObjectives();
    }

    public void showObjectives() {
        // Time is slowed rather than stopped, so the scene keeps moving slowly behind the menu.
        Time.timeScale = 0.1f;
        objectiveMenu.SetActive(true);
        TimeManager.isTimerPaused = true;
        
    }

    public void readForGame() {
        Time.timeScale = 1.0f;
        hideObjective();
    }

    public void hideObjective() {
        objectiveMenu.SetActive(false);
        Time.timeScale = 1.0f;
        TimeManager.isTimerPaused = false;
    }


    public void pauseGame() {
        UIData._Instance.ShowAd();
        pauseMenu.SetActive(true);
        Time.timeScale = 0.1f;
        TimeManager.isTimerPaused = true;
    }

    public void resumeGame() {
        pauseMenu.SetActive(false);
        Time.timeScale = 1.0f;
        TimeManager.isTimerPaused = false;
    }

    public void restartGame() {
        Application.LoadLevel("loading");

    }

    /// <summary>
    /// Called by TimeManager when the countdown reaches zero; TimeManager sets the pause flag
    /// itself before calling.
    /// </summary>
    public void timesUpNow() {
        UIData._Instance.ShowAd();
        timesUp.SetActive(true);
        Time.timeScale = 0.1f;
    }

    public void levelFailed() {
        UIData._Instance.ShowAd();
        levelFailedMenu.SetActive(true);
        Time.timeScale = 0.1f;
    }

    /// <summary>
    /// Only slows time to 0.3 if the player has not already completed; no panel is shown here.
    /// </summary>
    public void oppnentWon() {
        if (!isPlayerReached) {
            Time.timeScale = 0.3f;
        }
    }

    public void levelComplete() {
        // Guards against a second run, such as when both the trigger and the collision in
        // DestinationManager report arrival.
        if (isPlayerReached) return;
        UIData._Instance.ShowAd();
        levelCompleteMenu.SetActive(true);

        // Cash is added before isPlayerReached is set; the early return above is what keeps a
        // second call from paying again.
        cashEarned(PlayerPositionManager.currentLevel);
        isPlayerReached = true;
        // Stars come from the time left on TimeManager's countdown: with a 120 s limit and 70 s
        // left, 70 is more than 60, so 3 stars.
        starsRecieved = mTimeManager.givingStars();
        showOnStars(starsRecieved);
        // Saved under a per-level key; a level index outside 0 to 9 saves nothing.
        savingStarsToPrefs(PlayerPositionManager.currentLevel);
        // Level n sets the flag for level n+1; index 9 has no case, so the last level sets no
        // flag.
        unlockLevels(PlayerPositionManager.currentLevel);
        // Time keeps running at 0.2 behind the panel, but the pause flag below stops the
        // countdown.
        Time.timeScale = 0.2f;
        TimeManager.isTimerPaused = true;
        
    }

    public void playLevelCompleteSounds() {
        mAudioSource.PlayOneShot(levelCompleteSound);
    }

    /// <summary>
    /// Lights the first number icons; a number above onStars.Length would index past the array.
    /// </summary>
    void showOnStars(int number) {
        for (int a = 0; a < number; a++) {
            onStars[a].SetActive(true);
        }
    }

    void hideOnStars() {
        for (int a = 0; a < onStars.Length; a++) {
            onStars[a].SetActive(false);
        }
    }

    void savingStarsToPrefs(int number) {
        // Index 0 is the first level; these keys are the ones LevelLockManager reads back for its
        // star rows.
        switch (number) {
            case 0:
                PlayerPrefs.SetInt("levelOneStars", starsRecieved);
                break;
            case 1:
                PlayerPrefs.SetInt("levelTwoStars", starsRecieved);
                break;
            case 2:
                PlayerPrefs.SetInt("levelThreeStars", starsRecieved);
                break;
            case 3:
                PlayerPrefs.SetInt("levelFourStars", starsRecieved);
                break;
            case 4:
                PlayerPrefs.SetInt("levelFiveStars", starsRecieved);
                break;
            case 5:
                PlayerPrefs.SetInt("levelSixStars", starsRecieved);
                break;
            case 6:
                PlayerPrefs.SetInt("levelSevenStars", starsRecieved);
                break;
            case 7:
                PlayerPrefs.SetInt("levelEightStars", starsRecieved);
                break;
            case 8:
                PlayerPrefs.SetInt("levelNineStars", starsRecieved);
                break;
            case 9:
                PlayerPrefs.SetInt("levelTenStars", starsRecieved);
                break;
        }
    }

    void objectiveSetter(int number) {
        // Each case copies the objective with the same index, so levels 0 to 9 need ten entries in
        // levelObjectives; other values leave the text as it was.
        switch(number) {
            case 0:
                objText.text = mCymeVo.levelObjectives[0];
                break;

            case 1: objText.text = mCymeVo.levelObjectives[1];
                break;

            case 2: objText.text = mCymeVo.levelObjectives[2];
                break;

            case 3: objText.text = mCymeVo.levelObjectives[3];
                break;

            case 4: objText.text = mCymeVo.levelObjectives[4];
                break;

            case 5: objText.text = mCymeVo.levelObjectives[5];
                break;

            case 6: objText.text = mCymeVo.levelObjectives[6];
                break;

            case 7: objText.text = mCymeVo.levelObjectives[7];
                break;

            case 8: objText.text = mCymeVo.levelObjectives[8];
                break;

            case 9: objText.text = mCymeVo.levelObjectives[9];
                break;
        }

    }

    void unlockLevels(int number) {
        // These keys are the ones LevelLockManager reads, including the spelling levelThere for
        // level three.
        switch (number) {
            case 0:
                PlayerPrefs.SetInt("levelTwo", 1);
                break;
            case 1:
                PlayerPrefs.SetInt("levelThere", 1);
                break;
            case 2:
                PlayerPrefs.SetInt("levelFour", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("levelFive", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("levelSix", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("levelSeven", 1);
                break;
            case 6:
                PlayerPrefs.SetInt("levelEight", 1);
                break;
            case 7:
                PlayerPrefs.SetInt("levelNine", 1);
                break;
            case 8:
                PlayerPrefs.SetInt("levelTen", 1);
                break;
        }
    }

    void cashEarned(int number) {
        // Each level from 0 to 9 pays 1000; levels 7 to 9 show the label Total Cash with no space,
        // giving Total Cash1000. Other values pay nothing.
        switch (number) {
            case 0:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                Debug.Log("PLAYER_CASH : " + PLAYER_CASH);
                break;
            case 1:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 2:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 3:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 4:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 5:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 6:
                cashEarn.text = "Cash Earned " + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 7:
                cashEarn.text = "Total Cash" + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 8:
                cashEarn.text = "Total Cash" + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 9:
                cashEarn.text = "Total Cash" + 1000;
                PLAYER_CASH = PLAYER_CASH + 1000;
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
        }
    }

    public void nextLevel() {
        mTimeManager.setPlayerCash();
        levelCompleteMenu.SetActive(false);
        // Clears the 0.2 slow motion set on completion before leaving the scene.
        Time.timeScale = 1;
        unlockLevels(PlayerPositionManager.currentLevel);
        // currentLevel is advanced before level selection loads, where LevelLockManager.startLevel
        // sets it again from the chosen button.
        PlayerPositionManager.currentLevel++;
        Application.LoadLevel("levelSelection");
        
    }

    public void backToMain() {
        Application.LoadLevel("startMenu");
    }

    public static int isBannerCalled = 0;
}
