/*
 * Handles contacts for a chasing shark. A trigger tagged fire kills it, and touching the player
 * fails the level and removes the shark. On death the collider and spline movement are switched
 * off, and the animator flags change. Update then pins the shark to its stored death position each
 * frame. The shared SharkCounter tally rises, and the object is destroyed five seconds later.
 */
using UnityEngine;
using SWS; 

public class VisitorChasingShark : MonoBehaviour
{
	public GameObject Shark;
	public Animator animator;
	public SharkCounter sharkCounterManager;
	public GameObject levelFailedVideo;
	private Vector3 deathPosition;
	private bool isDead;


	private void Awake()
	{
		isDead = false;
		// The counter manager is looked up at wake time, so Death relies on a SharkCounter
		// existing in the scene.
		sharkCounterManager = FindObjectOfType<SharkCounter>();
	}

	void Start()
	{
	}

	void Update()
	{
		if (isDead == true)
		  transform.position = deathPosition;

	}

	public void OnTriggerEnter(Collider col)
	{
	if (col.transform.CompareTag("fire"))
		{
			// Retagging means this collider no longer matches the lowercase fire tag, since tag
			// comparison is case-sensitive, so it cannot trigger a death again.
			col.gameObject.tag = "Fire";
			Death(); // fire enter then shark dies
		}
		else if (col.transform.CompareTag("Player")) // player touches shark
		{
			Attack();
		}
	}

	public void Attack()
	{
		levelFailed();

	}



	public void levelFailed()
	{
		levelFailedVideo = GameObject.FindGameObjectWithTag("LevelFailVideo");
		// The fail object is found by tag on each call, and its first child is the element that
		// gets shown.
		levelFailedVideo.transform.GetChild(0).gameObject.SetActive(true); // player dies then show fail text.
		Destroy(gameObject); // Destroy current game object
	}
	

	public void Death()
	{
		gameObject.GetComponent<BoxCollider>().enabled = false; // dont move and stop chasing.

		animator.SetBool("isSwiming", false);
		animator.SetBool("isDead", true);

		transform.GetComponent<splineMove>().enabled = false;
		deathPosition = transform.position;
		// Set after the position is stored, so Update never pins the shark to a stale default
		// position.
		isDead = true;
		SharkCounter.Counter ++;
		sharkCounterManager.CountSharks();
		Invoke("DestroyGameObject", 5f);

	}

	public void DestroyGameObject()
    {
        Destroy(gameObject);
    }
}
