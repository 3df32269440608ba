using UnityEngine;

[AddComponentMenu("MiniMap/Map canvas controller")]
public class MapCanvasController : MonoBehaviour
{
    public Transform playerTransform;
    public MapArrow mapArrow;

    /// <summary>
    /// The arrow turns on the map's plane by the player's heading.
    /// </summary>
    void Update()
    {
        mapArrow.rotate(Quaternion.Euler(0, 0, -playerTransform.eulerAngles.y));
    }
}
