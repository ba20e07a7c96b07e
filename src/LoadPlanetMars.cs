/*
 * Unlocks the Mars level from the best Neptune distance in PlayerPrefs. On start it hides the help
 * image and enables the level's animator once the gate passes. loadLevel checks the same gate
 * again before it starts the async load, which updates the slider and percentage text each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//loading progress bar for Mars
public class LoadPlanetMars : MonoBehaviour
{
    public GameObject lodingUI;
    public Slider slider;
    public Text loadingText;
    public Text HelpText;
    public GameObject helpBG;
    public Animator mars;
    public GameObject helpimg;
   
    
    /// <summary>
    /// The check is strictly greater than, so a Neptune best of exactly 111.11 keeps Mars locked.
    /// </summary>
    float ToUnlockMars = 111.11F;
    
    
    private void Start()
    {
        if (PlayerPrefs.GetFloat("BestOnNeptune") > ToUnlockMars)
        {
            helpimg.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("BestOnNeptune") > ToUnlockMars)
        {
            mars.enabled = true;
        }
    }
    public void helpButton()
    {
        HelpText.text="to unlock mars you need to score 111.11m on neptune good luck!...";
        helpBG.SetActive(true);
    
    }
   
    
   
    public void loadLevel(int SceneIndex)
    {if (PlayerPrefs.GetFloat("BestOnNeptune") > ToUnlockMars)
        {     StartCoroutine(LoadAsynchronously(SceneIndex));
      
        // Resets the time scale, because the pause handler sets it to 0 and timed waits in the
        // next scene would stall otherwise.
        Time.timeScale = 1f;
        }
       else
       {
           Debug.Log("locked");
       }
    }

    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        lodingUI.SetActive(true);
        while (!operation.isDone)
        {
            float Progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = Progress;
            loadingText.text = ((int)(Progress*100f))+"%";
            yield return null;
        }
    }
    }
