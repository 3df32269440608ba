/*
 * Selects between a simple and a dynamic crosshair style.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UltimateSurvival
{
    namespace GUISystem
    {
        public enum CrosshairType { Simple, Dynamic };
    }
}
