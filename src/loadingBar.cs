/*
 * Loads a scene by build index with no unlock check. It shows a loading panel and maps the async
 * progress onto a slider and a percentage text each frame until the load completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//loading progress bar
public class loadingBar : MonoBehaviour
{
    public GameObject lodingUI;
    public Slider slider;
    public Text loadingText;

    public void loadLevel(int SceneIndex)
    {
        StartCoroutine(LoadAsynchronously(SceneIndex));
        // Restores normal time in case the scene was paused, since a time scale of 0 would freeze
        // the new scene.
        Time.timeScale = 1f;
    }

    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        lodingUI.SetActive(true);
        while (!operation.isDone)
        {
            float Progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = Progress;
            loadingText.text = ((int)(Progress * 100f)) + "%";
            yield return null;
        }
    }

    
}
