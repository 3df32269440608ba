using UnityEngine;

/// <summary>
/// Keeps one music object alive across scenes with build index below 4 and removes it from later
/// scenes.
/// </summary>
public class MusicManager : MonoBehaviour {

    public static MusicManager instance;
	// Use this for initialization
	void Start () {
        // A second copy arriving with a new scene removes itself, so the first one keeps playing.
        if (!instance) {
            instance = this;
        } else {
            Destroy(gameObject);
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevel < 4) {
            DontDestroyOnLoad(transform.gameObject);
        } else {
            Destroy(transform.gameObject);
        }
	}
}
