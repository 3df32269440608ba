/*
 * Lists building piece spaces with explicit integer codes: None is zero, Pillar is 2, and from
 * Wall to Window the values step by five.
 */
using UnityEngine;

namespace UltimateSurvival {
    namespace Building {
        public enum BuildingSpace {
            None = 0,
            Foundation = 1,
            Pillar = 2,
            Wall = 5,
            Floor = 10,
            Roof = 15,
            OuterStairs = 20,
            InnerStairs = 25,
            Door = 30,
            Window = 35
        }

    }
}
