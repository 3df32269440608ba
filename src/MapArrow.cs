/*
 * Rotates a minimap arrow UI element. Its RectTransform is cached on first use, and an error is
 * logged when none is found.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour
{
    private RectTransform _arrowRect;


    public RectTransform ArrowRect
    {
        get
        {
            if (!_arrowRect)
            {
                _arrowRect = GetComponent<RectTransform>();
                if (!_arrowRect)
                {
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
                }
            }
            return _arrowRect;
        }
    }

    public void rotate(Quaternion quat)
    {
        // Sets the world rotation, so the given quaternion holds regardless of how the parent is
        // rotated.
        ArrowRect.transform.rotation = quat;
    }
}
