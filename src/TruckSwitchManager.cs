/*
 * Sets up the level for the vehicle chosen on the selection screen. Start passes SELECTED_TRUCK to
 * switchManager, which activates one of two player and boat pairs and one of four level-failed
 * videos, and destroys the ones not used. Choices 0 and 1 share P1 and B1 with different textures;
 * 2 and 3 share P2 and B2, tinted white or red. Each choice points the map at the active player.
 * The other methods switch between the on-screen steering wheel and buttons and set RCC steering
 * options.
 */
using UnityEngine;

public class TruckSwitchManager : MonoBehaviour {

    public GameObject boat1Texture, boat2Texture;
    public Material[] material; 
    public static int SELECTED_TRUCK = 0;

    
    float
        defaultEngineTourque,
        defaultEngineRPM,
        defaultTruckSpeed,
        addedEngineTourque,
        addedEngineRPM,
        addedTruckSpeed;


    public GameObject levelFailedVideo1;
    public GameObject levelFailedVideo2;
    public GameObject levelFailedVideo3;
    public GameObject levelFailedVideo4;
    public MapCanvasController Map;
    public GameObject P1;
    public GameObject P2;
    public GameObject streeing;
    public GameObject btns;
    public GameObject tlit;
    public GameObject B1, B2;
    public Texture2D P1Texture, P2Texture;

    private void Awake() {
    }

    void Start () {
        switchManager(SELECTED_TRUCK);

        addedEngineTourque = defaultEngineTourque + 3000f;
        addedEngineRPM = defaultEngineRPM + 4000f;

        
    }

    /// <summary>
    /// truckIndex comes from SELECTED_TRUCK. Values outside 0 to 3 change nothing.
    /// </summary>
    public void switchManager(int truckIndex) {
        
        switch (truckIndex) {

            case 0:
                nowInP1();
                break;
            case 1:
                nowInP2();
                break;
            case 2:
                nowInP3();
                break;
            case 3:
                nowInP4();
                break;
        }
    }

    void nowInP1() {
        P1.SetActive(true);
        B1.SetActive(true);
        
        levelFailedVideo1.SetActive(true);
        // P1Texture goes on both the boat's nested renderer (child 0 of child 0) and boat1Texture;
        // reading .material gives each renderer its own material copy.
        B1.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.mainTexture = P1Texture;
        boat1Texture.GetComponent<Renderer>().material.mainTexture = P1Texture;

        // Destroy takes effect at the end of the frame, so these objects still exist for the rest
        // of this call.
        Destroy(levelFailedVideo2);
        Destroy(levelFailedVideo3);
        Destroy(levelFailedVideo4);
        Destroy(P2);
        Destroy(B2);
        Map.playerTransform = P1.transform;
    }

    void nowInP2() {
        P1.SetActive(true);
        B1.SetActive(true);
        levelFailedVideo2.SetActive(true);
        // Same objects as choice 0, only with P2Texture and the second video kept.
        B1.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.mainTexture = P2Texture;
        boat1Texture.GetComponent<Renderer>().material.mainTexture = P2Texture;

        Destroy(levelFailedVideo1);
        Destroy(levelFailedVideo3);
        Destroy(levelFailedVideo4);
        Destroy(P2);
        Destroy(B2);
        Map.playerTransform = P1.transform;
    }


    void nowInP3() {
        // P1 and B1 are destroyed, so no texture is set on them; the second pair is tinted white
        // instead.
        Destroy(P1);
        Destroy(B1);
        P2.SetActive(true);
        B2.SetActive(true);
        Destroy(levelFailedVideo1);
        Destroy(levelFailedVideo2);
        Destroy(levelFailedVideo4);
        Map.playerTransform = P2.transform;
        boat2Texture.GetComponent<Renderer>().material.color = Color.white;
        B2.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color = Color.white;
        levelFailedVideo3.SetActive(true);
    }


    void nowInP4() {
        P2.SetActive(true);
        B2.SetActive(true);
        levelFailedVideo4.SetActive(true);
        Destroy(P1);
        Destroy(B1);
        Map.playerTransform = P2.transform;
        Destroy(levelFailedVideo1);
        Destroy(levelFailedVideo3);
        Destroy(levelFailedVideo2);
        // Besides the video kept, the red tint is the only difference from choice 2.
        boat2Texture.GetComponent<Renderer>().material.color = Color.red;
        B2.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color = Color.red;
    }


    public void useStreeingNow() {
        // Hides both the steering wheel and the buttons and shows the tilt controls; the RCC
        // setting is changed separately by useTiltNow.
        streeing.SetActive(false);
        btns.SetActive(false);
        tlit.SetActive(true);
    }
    public void useBTNnow() {
        // Clearing both flags leaves neither the accelerometer nor the steering wheel selected in
        // the shared RCC settings.
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }
    public void useTiltNow() {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;

    }

    bool isPoweredUP;
    bool isStreering;
   public void toggleGear() {
       

    }


    public void changePower() {
        isPoweredUP = !isPoweredUP;
        if (isPoweredUP) {
        } else if(!isPoweredUP) {
        }
        
    }

    public void toggleControls() {
        // isStreering starts false, so the first call hides the steering wheel and shows the
        // buttons; each later call swaps them back.
        isStreering = !isStreering;
        if(isStreering) {
        } else if(!isStreering) {
        }

        streeing.SetActive(!isStreering);
        btns.SetActive(isStreering);
    }


}
