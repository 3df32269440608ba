/*
 * Runs a scripted shark-attack cutscene when the player enters this trigger. The player is swapped
 * for the dummy object at the same pose. Six video objects are then shown one at a time through
 * chained Invoke calls. Afterwards the player, camera and canvas return, the sharks are enabled
 * under a warning image, and this object destroys itself. Each step schedules the next one by
 * method name, so renaming a step silently breaks the chain.
 */
using UnityEngine;

public class Level1EnemyAttack : MonoBehaviour
{
    public GameObject RccCanvas;
    public GameObject dummyPlayer;
    public GameObject Player;
    public GameObject RccCamera;
    public AudioSource mAudioSource;
    public AudioClip FishDeadSound;
    public GameObject[] SharkEnemy;
    public GameObject DangerImage;
    public GameObject Girl;
    public GameObject Boy;
    public GameObject Video1;
    public GameObject Video2;
    public GameObject Video3;
    public GameObject Video4;
    public GameObject Video5;
    public GameObject Video6;
    public GameObject nextDestination;

    /// <summary>
    /// Everything the sequence reveals later starts hidden, so the scene opens with only the live
    /// player and no sharks.
    /// </summary>
    private void Awake()
    {
        Video1.SetActive(false);
        Video2.SetActive(false);
        Video3.SetActive(false);
        Video4.SetActive(false);
        Video5.SetActive(false);
        Video6.SetActive(false);
        nextDestination.SetActive(false);
        DangerImage.SetActive(false);
      
        DisableSharks();
    }
    public void OnTriggerEnter(Collider col)
    {
        // Only colliders tagged Player start the sequence, and it begins 2 seconds after entry.
        if (col.transform.tag == "Player")
        {
            Invoke("video", 2f);
        }
    }
    public void video()
    {
        // After DestroyVideos has destroyed the dummy, this check fails and Attack is skipped.
        if (dummyPlayer)
        {
            Attack();
        }
        else
        {

        }
    }


    // Start is called before the first frame update
    void Start()
    {

        
      
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Copies the player's pose onto the dummy before enabling it, so the swap happens in place.
    /// The player, its camera and the canvas stay off until VideoSix.
    /// </summary>
    public void Attack()
    {
        RccCanvas.SetActive(false);
        dummyPlayer.transform.position = Player.transform.position;
        dummyPlayer.transform.rotation = Player.transform.rotation;
        dummyPlayer.SetActive(true);
        Player.SetActive(false);
        RccCamera.SetActive(false);
        VideoOne();

    }
    
    public void VideoOne()
    {
        Video1.SetActive(true);
        Video2.SetActive(false);
        Video3.SetActive(false);
        Video4.SetActive(false);
        Video5.SetActive(false);
        Video6.SetActive(false);
        // Delays chain as 2 + 7 + 1.5 + 2 + 2 = 14.5 s from VideoOne to VideoSix. After that come
        // 2 s more to DestroyVideos and 3 s more to AwakeEnemy.
        Invoke("VideoTwo", 2f);
    }
    public void VideoTwo()
    {
        Video1.SetActive(false);
        Video2.SetActive(true);
        Video3.SetActive(false);
        Video4.SetActive(false);
        Video5.SetActive(false);
        Video6.SetActive(false);
        Invoke("VideoThree", 7f);
    }
    public void VideoThree()
    {

        Video1.SetActive(false);
        Video2.SetActive(false);
        Video3.SetActive(true);
        Video4.SetActive(false);
        Video5.SetActive(false);
        Video6.SetActive(false);
        Invoke("VideoFour", 1.5f);
    }
    public void VideoFour()
    {
        Video1.SetActive(false);
        Video2.SetActive(false);
        Video3.SetActive(false);
        Video4.SetActive(true);
        Video5.SetActive(false);
        Video6.SetActive(false);
        Invoke("VideoFive", 2f);
    }
    public void VideoFive()
    {
        Video1.SetActive(false);
        Video2.SetActive(false);
        Video3.SetActive(false);
        Video4.SetActive(false);
        Video5.SetActive(true);
        Video6.SetActive(false);
        Invoke("VideoSix", 2f);
    }
    public void VideoSix()
    {
        RccCamera.SetActive(true);
        RccCanvas.SetActive(true);
        // Video6 stays visible through DestroyVideos and AwakeEnemy and is hidden only in
        // destroyGameObject, about 8 seconds later.
        Video6.SetActive(true);
        // The next destination is placed wherever the dummy stands at this moment.
        nextDestination.transform.position = dummyPlayer.transform.position;
        nextDestination.SetActive(true);
        Girl.SetActive(false);
        Boy.SetActive(false);
        Video5.SetActive(false);
        Player.SetActive(true);
        Invoke("DestroyVideos", 2f);
    }
    public void DestroyVideos()
    {
        
        // Only the dummy is destroyed here. The video objects remain in the scene.
        Destroy(dummyPlayer);
        Invoke("AwakeEnemy", 3f);

    }
    public void AwakeEnemy()
    {
        DangerImage.SetActive(true);
        // The sharks stay active after this object is destroyed. Only the warning image is hidden
        // 3 seconds later.
        for (int i = 0; i < SharkEnemy.Length; i++)
        {
            SharkEnemy[i].SetActive(true);
        }
        Invoke("destroyGameObject", 3f);
    }
    public void DisableSharks()
    {
        // Also called from Awake, so the sharks are inactive before the trigger can fire. An empty
        // array skips the loop.
        for (int i = 0; i < SharkEnemy.Length; i++)
        {
            SharkEnemy[i].SetActive(false);
        }
    }
    public void destroyGameObject()
    {
        DangerImage.SetActive(false);
        Video6.SetActive(false);
        // Unity cancels any Invoke still pending on this component when its object is destroyed.
        Destroy(gameObject);
    }

}
