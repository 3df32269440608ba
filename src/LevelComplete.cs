using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    GameManager mGameManager;
    // Start is called before the first frame update
    void Start()
    {
        mGameManager = FindObjectOfType<GameManager>();
        // A GameManager must exist when Start runs, otherwise this later call has nothing to call.
        Invoke("levelComplete", 7.5f);   

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void levelComplete()
    {

        mGameManager.levelComplete();
    }
}
