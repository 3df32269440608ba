/*
 * Loads the scene named LevelName in the background, shows progress on the slider, and lets it
 * activate once progress passes 0.8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour {

    public Text loadingText;
    public string LevelName;
    public Slider loadingSlider;
    AsyncOperation asyncOper;
	// Use this for initialization
	void Start () {
       startLoading();
    }

    public void startLoading() {
        StartCoroutine(load());
    }
    IEnumerator load()
    {
        asyncOper = Application.LoadLevelAsync(LevelName);
        asyncOper.allowSceneActivation = false;
        yield return asyncOper;
    }

    void AlmostReady()
    {
        loadingText.text = "Almost Ready";
    }

    public void ActivateScene()
    {
        asyncOper.allowSceneActivation = true;
    }

    void Update()
    {
        loadingSlider.value = asyncOper.progress;
        // While activation is held back, Unity stops progress at 0.9, so this threshold must stay
        // below that or the scene never activates.
        if (asyncOper.progress > 0.8f)
        {
            ActivateScene();
        }
    }
}
