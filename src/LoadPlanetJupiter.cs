/*
 * Gates the Jupiter level behind the best Venus distance kept in PlayerPrefs. Start shows the
 * level as open once the gate passes, and helpButton explains the requirement. loadLevel starts an
 * async scene load only past the gate and fills a progress bar every frame until the load is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//loading progress bar for Jupiter
public class LoadPlanetJupiter : MonoBehaviour
{
    public GameObject lodingUI;
    public Slider slider;
    public Text loadingText;
    public Text HelpText;
    public GameObject helpBG;
    public Animator jupiter;
    
    public GameObject helpimg;
    
    
    /// <summary>
    /// The Venus best must be strictly greater than this, so a saved 185.88 still stays locked.
    /// </summary>
    float ToUnlockJupiter= 185.88F;
    private void Start()
    {
       
        if(PlayerPrefs.GetFloat("BestOnVenus") > ToUnlockJupiter)
        {
            helpimg.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("BestOnVenus") > ToUnlockJupiter)
        {
            jupiter.enabled = true;
        }
    }
    public void helpButton()
    {
       HelpText.text="to unlock jupiter you need  to score 185.88m on venus  good luck!...";
        helpBG.SetActive(true);
    }
    
    
    public void loadLevel(int SceneIndex)
    {if (PlayerPrefs.GetFloat("BestOnVenus") > ToUnlockJupiter)
        {     StartCoroutine(LoadAsynchronously(SceneIndex));
      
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
            // Unity reports load progress only up to 0.9 before activating the scene, so dividing
            // by 0.9 stretches it to a full bar: 0.45 becomes 0.5 and shows 50%.
            float Progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = Progress;
            loadingText.text = ((int)(Progress*100f))+"%";
            yield return null;
        }
    }
    
}
