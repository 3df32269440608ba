/*
 * Runs the level countdown. Awake loads the current level's time limit; Update subtracts frame
 * time while the shared isTimerPaused flag is false, shows the rest as hours:minutes:seconds and
 * calls GameManager when it reaches zero. GameManager asks givingStars for the award on
 * completion.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TimeManager : MonoBehaviour {

    public CymeVoStudio mCymeVo;
    /// <summary>
    /// Static and starting true, so the countdown waits until GameManager.hideObjective clears it.
    /// </summary>
    public static bool isTimerPaused = true;
    public static float maxTime = 120.0f;
    int starsToGive;
    public GameManager mGameManager;

    public Text timeText;

    void Awake() {
        maxTime = mCymeVo.levelTimes[PlayerPositionManager.currentLevel];
    }

    // Use this for initialization
    void Start () {
		
	}

    public void updatePlayerCash(int cashEarnd) {
        GameManager.PLAYER_CASH += cashEarnd;
        PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
        
    }

    public void setPlayerCash() {
        
    }

    // Update is called once per frame
    void Update () {

        if (!isTimerPaused) {
            maxTime -= Time.deltaTime;
            timeText.text = timeFormater(maxTime);
            if (maxTime <= 0.0f) {
                isTimerPaused = true;
                mGameManager.timesUpNow();
                timeText.text = "Time's UP";
            }
        }
    }

    public int givingStars() {
        float halfTime = mCymeVo.levelTimes[PlayerPositionManager.currentLevel] / 2f;
        int starsRecieved = 0; // player recieved stars 
        // With a 100 s limit: more than 50 s left gives 3 stars, 50 down to just over 20 gives 2,
        // and 20 or less gives 1.
        if (maxTime > halfTime) {
            starsRecieved = 3;// playerRecieved 3 stars;
        } else if (maxTime <= halfTime && maxTime > 20f) {
            starsRecieved = 2;
        } else {
            starsRecieved = 1;
        }
        return starsRecieved;
    }

    string timeFormater(float time) {
        TimeSpan timeValue = TimeSpan.FromSeconds(time);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", timeValue.Hours, timeValue.Minutes, timeValue.Seconds);
    }

}
