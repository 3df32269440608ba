using UnityEngine;

/// <summary>
/// Brake zone used in RCC AI Traffic System and using in between nodes. If RCC AI vehicle entered the brake zone, system decreases AI vehicle's speed.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zone")]
public class RCC_AIBrakeZone : MonoBehaviour
{

	/// <summary>
	/// Target Speed of the vehicle during entering to this Brake Zone
	/// </summary>
	public float targetSpeed = 50f;

}
