// Stand-in for the waypoint mover of the Simple Waypoint System (SWS.splineMove): the game only turns it off.
using UnityEngine;

namespace SWS {
    public class splineMove : MonoBehaviour { }
}
