/*
 * Locks Venus until the best Mars distance beats a fixed mark. The same PlayerPrefs read decides
 * both the look of the button at start and whether loadLevel runs. When it is allowed, a coroutine
 * shows the loading UI and updates the bar from the async operation every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//loading progress bar for Venus
public class LoadPlanetVenus : MonoBehaviour
{
    public GameObject lodingUI;
    public Slider slider;
    public Text loadingText;
    public Text HelpText;
    public GameObject helpBG;
    public Animator venus;
    public GameObject helpimg;
   
    
    /// <summary>
    /// Anything at or below this Mars distance, including exactly 149.12, keeps Venus locked.
    /// </summary>
    float ToUnlockVenus = 149.12F;
    
    
    
    
    /// <summary>
    /// The help image is hidden and the animator is enabled only when the gate already passes, so a
    /// locked level keeps its help image.
    /// </summary>
    private void Start()
    {
        if (PlayerPrefs.GetFloat("BestOnMars") > ToUnlockVenus)
        {
            helpimg.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("BestOnMars") > ToUnlockVenus)
        {
            venus.enabled = true;
        }
    }
    public void helpButton()
    {
        HelpText.text="to unlock venus you need to score 149.12m on mars good luck!...";
        helpBG.SetActive(true);
    
    }
    
    
    
    public void loadLevel(int SceneIndex)
    {
        if (PlayerPrefs.GetFloat("BestOnMars") > ToUnlockVenus)
        {
           
            StartCoroutine(LoadAsynchronously(SceneIndex));
      
        Time.timeScale = 1f;
        }
       else
       {
           Debug.Log("locked");
       }
    }

    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        // The load starts before the loading UI is shown, and both happen in the same frame, so
        // the bar appears at once.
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
