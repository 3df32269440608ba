using UnityEngine;

/// <summary>
/// Checkpoint trigger. It shows the objectives at load, then on entry switches cameras, freezes the
/// vehicle, clears the sharks and activates the next destination.
/// </summary>
public class MidDestination : MonoBehaviour
{


    GameManager mGameManager;
    Rigidbody playerRigidbody;
    public GameObject carCamra, DestinationCamra, Destination,nextDestination;
    public string Tag;
    public GameObject objectiveMenu;                                           // the objective menu is shown to the player at the starting which had details about the level
    public GameObject[] Enemies;
    private void Awake()
    {
        nextDestination.SetActive(false);
        DestinationCamra.SetActive(false);
        // Awake runs before Start, so slow motion begins before mGameManager is found.
        showObjectives();                                                      // showing the objective when we start the level                               
    }
    // Start is called before the first frame update
    void Start()
    {

        mGameManager = FindObjectOfType<GameManager>();


    }

    public void showObjectives()
    {
        Time.timeScale = 0.1f;                                                  // TIMESCALE USED TO CONTROLL THE SPEED OF THE GAME IN SLOW MOTION
        objectiveMenu.SetActive(true);                                          // SHOWING THE OBJECTIVES
        // Invoke counts scaled time. At a timeScale of 0.1, this 0.7 s lasts about 7 real seconds.
        Invoke("readForGame", 0.7f);                                            // CLOSING THE OBJECTIVE MENU AND GETTING READY FOR GAME
    }
    public void readForGame()
    {
        Time.timeScale = 1;
        hideObjective();
    }
    public void hideObjective()
    {
        objectiveMenu.SetActive(false);
        Time.timeScale = 1;
        TimeManager.isTimerPaused = false;
    }


    void gameComplete()
    {
        mGameManager.levelComplete();
    }
    void showFireWorks()
    {
        DestinationCamra.SetActive(true);
        carCamra.SetActive(false);
    }
    void stopTheTruck()
    {
        playerRigidbody.isKinematic = true;
    }

    public void DestroyEnemies()
    {
        // The tag lookup replaces whatever the inspector put in Enemies.
        Enemies = GameObject.FindGameObjectsWithTag("Sharks");
        for (int i = 0; i < Enemies.Length; i++)
        {
            Destroy(Enemies[i]);
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag(Tag))
        {
            Debug.Log("inside the triggerEnter" + col.gameObject.name);
            showFireWorks();
            // The entering object must carry a Rigidbody, since stopTheTruck and moveTheTruck use
            // it.
            playerRigidbody = col.gameObject.transform.GetComponent<Rigidbody>();
            // Timeline after entry: frozen at 1 s, released at 3 s, this destination destroyed at
            // 8 s.
            Invoke("stopTheTruck", 1f);
            DestroyEnemies();
            Invoke("moveTheTruck", 3f);

        }

        else return;
    }
    public void DestroyDestination()
    {
        Destroy(Destination);
    }
    void moveTheTruck()
    {
        playerRigidbody.isKinematic = false;
        
        DestinationCamra.SetActive(false);
        carCamra.SetActive(true);
        nextDestination.SetActive(true);
        Invoke("DestroyDestination", 5f);

    }
}
