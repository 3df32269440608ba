/*
 * Runs the vehicle-selection screen: the left and right buttons cycle an index through 0 to 3,
 * showing the matching vehicle and description and hiding the rest. Choosing a vehicle stores its
 * number in TruckSwitchManager.SELECTED_TRUCK and loads the scene named in levelName.
 */
using UnityEngine;

public class SelectionManager : MonoBehaviour {
   
    public GameObject[] vehicles;
    public GameObject[] descriptions;
    public GameObject boat2Texture;
    public string levelName;
    private int index;

    private void Awake() {
        Time.timeScale = 1.0f;
        boat2Texture.GetComponent<Renderer>().material.color = Color.white;
    }

    public void backToMain() {
        Application.LoadLevel("StartMenu");
    }

    public void vehiclesSelection(int num) {
        // Read by TruckSwitchManager.Start in the loaded scene.
        TruckSwitchManager.SELECTED_TRUCK = num;
        Application.LoadLevel(levelName);
    }

    public void changeDiscription(int number) {
        for (int a = 0; a < descriptions.Length; a++) {
            if (number == a) {
                descriptions[a].SetActive(true);
            } else {
                descriptions[a].SetActive(false);
            }
        }
    }


    void showAndHide(int number) {
        for (int a = 0; a < vehicles.Length; a++) {
            if (number == a) {
                vehicles[a].SetActive(true);
            } else {
                vehicles[a].SetActive(false);
            }
        }
    }
    public void moveLeft() {
        // Wraps around: moving left from 0 gives 3 and moving right from 3 gives 0, so both arrays
        // need four entries for this cycle.
        if (index <= 0) {
            index = 3;
        } else {
            index--;
        }
        showAndHide(index);
        changeDiscription(index);
    }
    public void moveRight() {
        if (index >= 3) {
            index = 0;
        } else {
            index++;
        }
        showAndHide(index);
        changeDiscription(index);
    }

    public void WeaponSelection() {
        Application.LoadLevel("WeaponsShop");
    }
}
