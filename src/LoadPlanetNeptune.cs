/*
 * Controls entry to Neptune, which depends on the best Moon distance saved in PlayerPrefs. Start
 * reveals the level when the score is high enough, and helpButton writes the requirement into the
 * shared help panel. loadLevel loads the scene asynchronously only when unlocked and mirrors the
 * progress on a slider and label.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//loading progress bar for Neptune
public class LoadPlanetNeptune : MonoBehaviour
{
    public GameObject lodingUI;
    public Slider slider;
    public Text loadingText;
    public Text HelpText;
    public GameObject helpBG;
    public Animator neptune;
    public GameObject helpimg;
   
    
    /// <summary>
    /// The Moon best must exceed this strictly, so 99.99 itself stays locked.
    /// </summary>
    float ToUnlockNeptune = 99.99F;
    
    
    
    
    private void Start()
    {
        if (PlayerPrefs.GetFloat("BestOnMoon") > ToUnlockNeptune)
        {
            helpimg.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("BestOnMoon") > ToUnlockNeptune)
        {
            neptune.enabled = true;
        }
    }
    public void helpButton()
    {
        HelpText.text="to unlock neptune you need to  score 99.99m on moon  good luck!...";
        helpBG.SetActive(true);
    
    }
    
    
    
    public void loadLevel(int SceneIndex)
    {
        if (PlayerPrefs.GetFloat("BestOnMoon") > ToUnlockNeptune)
        {
           
            StartCoroutine(LoadAsynchronously(SceneIndex));
      
        // Unpauses time for the scene being loaded, since the pause menu leaves the time scale at
        // 0.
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
        // Loops once per frame until the scene switch completes, and the coroutine ends along with
        // this object when the old scene unloads.
        while (!operation.isDone)
        {
            float Progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = Progress;
            loadingText.text = ((int)(Progress*100f))+"%";
            yield return null;
        }
    }
    }
