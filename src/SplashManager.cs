using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Invoke uses scaled time, so the four second splash depends on the time scale being 1.
        Invoke("startGame",4f);
	}

    void startGame() {
        SceneManager.LoadScene("startMenu");
    }

    // Update is called once per frame
    void Update () {
		
	}

   
}
