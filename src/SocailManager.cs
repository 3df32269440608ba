using UnityEngine;
using UnityEngine.UI;

public class SocailManager : MonoBehaviour {
    public GameObject
    SoundOnBtn,
    SoundOffBtn;
    // Use this for initialization
    void Start() {
        UIData._Instance.ShowAd();
        // The saved setting is read, with sound on when none is saved yet, and the buttons follow it.
        if (PlayerPrefs.GetInt("SoundControll", 1) == 0) {
            SoundOff();
        } else {
            SoundOn();
        }

        // Makes sure the cash key exists before any scene reads it.
        if (PlayerPrefs.HasKey("playerCash")) {

        } else {
            PlayerPrefs.SetInt("playerCash", 0);
        }

        Time.timeScale = 1.0f;
    }

    // Update is called once per frame
    void Update() {

    }

    public void SoundOn() {
        SoundOnBtn.SetActive(false);
        SoundOffBtn.SetActive(true);
        PlayerPrefs.SetInt("SoundControll", 1);
        AudioListener.volume = 1f;
    }

    public void SoundOff() {
        SoundOffBtn.SetActive(false);
        SoundOnBtn.SetActive(true);
        PlayerPrefs.SetInt("SoundControll", 0);
        AudioListener.volume = 0f;
    }

    public void openThisLink(string link) {
        Application.OpenURL(link);
    }

    public void gotoLevel(string levelName) {
        UIData._Instance.ShowAd();
        Application.LoadLevel(levelName);
    }

    public void getUserName() {
        string userName = string.Empty;
        PlayerPrefs.SetString("playerName", userName);
    }



    public void quitGame() {
        Application.Quit();
    }

}
