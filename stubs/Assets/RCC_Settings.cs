// Stand-in for the Realistic Car Controller's settings asset (RCC_Settings): only the steering settings the game's scripts set.
using UnityEngine;

public class RCC_Settings : ScriptableObject {
    static RCC_Settings instance;
    public static RCC_Settings Instance {
        get {
            if (instance == null) instance = new RCC_Settings { name = "RCC Settings" };
            return instance;
        }
    }

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
