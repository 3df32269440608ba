/*
 * Each frame sets this object's local y to the wheel's local y plus 0.32, keeping x and z.
 */
using UnityEngine;

public class CymeVoeSuspension : MonoBehaviour {
    public GameObject wheel;
    

    private void Update() {
        transform.localPosition = new Vector3(transform.localPosition.x, wheel.transform.localPosition.y + 0.32f, transform.localPosition.z);
    }
}
