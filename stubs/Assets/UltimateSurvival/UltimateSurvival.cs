// Stand-in for the parts of the UltimateSurvival kit that its scripts in src/ name and that are missing here.
using System.Collections.Generic;
using UnityEngine;

namespace UltimateSurvival {
    public static class Extensions {
        public static bool IndexIsValid<T>(this IList<T> list, int index) => index >= 0 && index < list.Count;
    }

    public class HealthEventData { }

    public class SavableItem { }
}

namespace UltimateSurvival.GUISystem {
    public class Slot : MonoBehaviour { }

    public class ItemContainer : MonoBehaviour { }
}
