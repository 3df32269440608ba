/*
 * Draws a sphere of the set color and radius at the object's position as an editor gizmo, shown
 * only while the object is selected.
 */
using UnityEngine;

namespace UltimateSurvival {
    public class PivotDisplayer : MonoBehaviour {
        [SerializeField] Color m_Color = Color.red;
        [SerializeField] float m_Radius = 0.06f;

        void OnDrawGizmosSelected () {
            Gizmos.color = m_Color;
            Gizmos.DrawSphere(transform.position, m_Radius);
        }
    }
}
