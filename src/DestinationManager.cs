/*
 * Ends the level when an object with the configured tag reaches the destination, and reports it to
 * the scene's GameManager. A trigger hit swaps to the destination camera, freezes the arriving
 * body after one second and reports completion after seven; a solid collision reports completion
 * at once.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour {
    private GameManager mGameManager;

    Rigidbody playerRigidbody;
    public GameObject carCamra;
    public GameObject DestinationCamra;
    public string Tag;

    public GameObject objectiveMenu;

    private void Awake() {
        
        DestinationCamra.SetActive(false);
        showObjectives();
       
    }

    void Start() {
        
        mGameManager = FindObjectOfType<GameManager>();

       
    }
    
    public void showObjectives() {
        Time.timeScale = 0.1f;
        objectiveMenu.SetActive(true);
        // Invoke runs on scaled time, so at a 0.1 time scale the 0.7 second delay lasts about 7
        // real seconds.
        Invoke("readForGame", 0.7f);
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

    private void OnCollisionEnter(Collision col) {
        if (col.gameObject.CompareTag(Tag)) {
            mGameManager.levelComplete();
          
        } else {
            return;
        }

    }

    void gameComplete() {
        mGameManager.levelComplete();
    }

    void showFireWorks() {
        DestinationCamra.SetActive(true);
        carCamra.SetActive(false);
    }

    void stopTheTruck() {
        playerRigidbody.isKinematic = true;
    }

    private void OnTriggerEnter(Collider col) {
        if (col.gameObject.CompareTag(Tag)) {
            showFireWorks();
            // Stored here so that stopTheTruck, invoked a second later, can make this body
            // kinematic.
            playerRigidbody = col.gameObject.transform.GetComponent<Rigidbody>();
            Invoke("stopTheTruck",1f);
            Invoke("gameComplete",7f);
        } else {
            return;
        }
    }
}
