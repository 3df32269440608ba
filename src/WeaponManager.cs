/*
 * Drives the weapon-picking screen. moveLeft and moveRight step a private index through 0 to 6
 * with wraparound, showing only the matching weapon object and description. WeaponSelection shows
 * an ad, stores the index in WeapomSwitchManager.SELECTED_WEAPON and loads levelName, where that
 * index picks the weapon to keep.
 */
using UnityEngine;

public class WeaponManager : MonoBehaviour
{
    public GameObject[] weapons;
    public GameObject[] descriptions;
    public string levelName;
    private int index;
    public UIData data;


    void Awake()
    {
        // Time.timeScale is static and carries across scene loads, so it is reset to 1 here.
        Time.timeScale = 1;
    }


    public void backToMain()
    {
        Application.LoadLevel("StartMenu");
    }

    public void backToShop()
    {
        Application.LoadLevel("shop");
    }

    public void WeaponSelection()
    {
        UIData._Instance.ShowAd(); // ad show
        // Written before the load so that the next scene's Start reads the new index.
        WeapomSwitchManager.SELECTED_WEAPON = index;
         Application.LoadLevel(levelName);
    }


    /// <summary>
    ///  discription manager
    /// </summary>
    /// <param name="number"></param>
    public void changeDiscription(int number)
    {
        // A number outside the array's range hides every description.
        for (int i = 0; i < descriptions.Length; i++)
        {
            if (number == i)
            {
                descriptions[i].SetActive(true);
            }
            else
            {
                descriptions[i].SetActive(false);
            }
        }
    }

    private void showAndHide(int number)
    {
        // Weapons and descriptions share one index, so both arrays must list items in the same
        // order.
        for (int i = 0; i < weapons.Length; i++)
        {
            if (number == i)
            {
                weapons[i].SetActive(true);
            }
            else
            {
                weapons[i].SetActive(false);
            }
        }
    }

    public void moveLeft()
    {
        if(index <= 0)
        {
            // Wraps from 0 to 6, so index 0 stepping left becomes 6. The bound is a fixed 6 and
            // does not come from weapons.Length.
            index = 6; // last weapon index
        }
        else
        {
            index--;
        }
        showAndHide(index);
        changeDiscription(index);

    }

    public void moveRight()
    {
        // Wraps from 6 back to 0, so stepping right from 6 shows the first weapon.
        if(index >= 6)
        {
            index = 0;
        }
        else
        {
            index++; 
        }
        showAndHide(index);
        changeDiscription(index);
    }
}
