/*
 * Trigger hook that detects contact with the Player-tagged object but takes no action.
 */
using UnityEngine;
using SWS; 

public class VisitorManager : MonoBehaviour
{
	void Start()
	{
	}

	void Update()
	{
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.transform.CompareTag("Player"))
		{
		}

	}
}
