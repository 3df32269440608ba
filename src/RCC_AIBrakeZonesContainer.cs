using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Container for Brake Zones.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour
{

	/// <summary>
	/// List of the brake zones.
	/// </summary>
	public List<Transform> brakeZones = new List<Transform>();

	private void OnDrawGizmos()
	{

		for (int i = 0; i < brakeZones.Count; i++)
		{

			// The matrix is set per zone so that each cube follows its zone's position, rotation
			// and scale.
			Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
			Gizmos.color = new Color(1f, 0f, 0f, .25f);
			// Every listed zone needs a BoxCollider for its size.
			Vector3 size = brakeZones[i].GetComponent<BoxCollider>().size;
			Gizmos.DrawCube(Vector3.zero, size);

		}

	}

}
