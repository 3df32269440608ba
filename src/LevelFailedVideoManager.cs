/*
 * Plays a three-clip failure cutscene as soon as the object starts. It finds the tagged player and
 * boat and swaps the player, and the boat if one exists, for the dummy at the same pose. Each
 * video is shown in turn through Invoke, after which the camera is restored and GameManager is
 * told the level failed. When a dummy is assigned, Start to LevelFailed takes 1.7 + 2 + 5 = 8.7
 * seconds.
 */
using UnityEngine;

public class LevelFailedVideoManager : MonoBehaviour {
    public GameObject Video1;
    public GameObject Video2;
    public GameObject Video3;
    public GameManager mGameManager;
    public GameObject dummyPlayer;
    public GameObject Player;
    public GameObject RccCamera;
    public GameObject boat;



    // Start is called before the first frame update
    void Start () {

        // These tag lookups replace any Inspector assignment. If nothing is tagged Boat, boat
        // becomes null and Attack skips hiding it.
        Player = GameObject.FindGameObjectWithTag ("Player");
        boat = GameObject.FindGameObjectWithTag ("Boat");
        Video1.SetActive (false);
        Video2.SetActive (false);
        Video3.SetActive (false);
       video ();
    }
    public void video()
    {
        if (dummyPlayer)
        {
            Attack();
        }
        else
        {

        }
    }
    // Update is called once per frame
    void Update () {

    }
    public void Attack () {
        dummyPlayer.transform.position = Player.transform.position;
        dummyPlayer.transform.rotation = Player.transform.rotation;
        dummyPlayer.SetActive (true);
        // Unity's null check also treats a destroyed boat as absent.
        if (boat) {

            boat.SetActive (false);

        } else {
        }
        Player.SetActive (false);
        RccCamera.SetActive (false);
        VideoOne ();

    }

    public void VideoOne () {
        Video1.SetActive (true);
        Video2.SetActive (false);
        Video3.SetActive (false);
        Invoke ("VideoTwo", 1.7f);
    }
    public void VideoTwo () {
        Video1.SetActive (false);
        Video2.SetActive (true);
        Video3.SetActive (false);
        
        Invoke ("VideoThree", 2f);
    }
    public void VideoThree () {

        Video1.SetActive (false);
        Video2.SetActive (false);
        Video3.SetActive (true);
      
        // VideoThree ends the sequence here rather than chaining to VideoFour.
        Invoke ("LevelFailed", 5f);
    }
    public void VideoFour () {
        Video1.SetActive (false);
        Video2.SetActive (false);
        Video3.SetActive (false);
        Invoke ("LevelFailed", 2f);
    }

    public void LevelFailed () {
        RccCamera.SetActive (true);
       
        // Destroy is deferred to the end of the frame, so the GameManager call on the next line
        // still runs.
        Destroy (gameObject);
        mGameManager.levelFailed();
    }

}
