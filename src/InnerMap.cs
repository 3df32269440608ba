/*
 * Gives a minimap image access to its RectTransform, looked up once and then cached, and a radius
 * equal to the smaller half-extent of that rect.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]
public class InnerMap : MonoBehaviour
{
    private RectTransform _innerMapRect;
    public RectTransform InnerMapRect
    {
        get
        {
            if (!_innerMapRect)
            {
                _innerMapRect = GetComponent<RectTransform>();
            }
            return _innerMapRect;
        }
    }

    public float getMapRadius()
    {
        Vector3[] corners = new Vector3[4];
        InnerMapRect.GetLocalCorners(corners);
        float mapRadius;
        // With a centered pivot, the absolute x and y of corner 0 (bottom-left) are half the width
        // and half the height. For example, a 200x150 rect gives (-100,-75), so the radius is 75.
        if (Mathf.Abs(corners[0].x) < Mathf.Abs(corners[0].y))
        {
            mapRadius = Mathf.Abs(corners[0].x);
        }
        else
        {
            mapRadius = Mathf.Abs(corners[0].y);
        }
        return mapRadius;
    }
}
