/*
 * Opens the Moon level once the saved best Earth distance passes the unlock mark. Start and
 * loadLevel read the same PlayerPrefs key independently, so a new best only takes effect on the
 * next Start or button press. A successful press loads the scene asynchronously behind a progress
 * bar.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//loading progress bar for Moon
public class LoadPlanetMoon : MonoBehaviour
{
    public GameObject lodingUI;
    public Slider slider;
    public Text loadingText;
    public Text HelpText;
    public GameObject helpBG;
    public Animator moonButton;
    public GameObject helpimg;
   
    
    /// <summary>
    /// The unlock needs more than this, so exactly 75.55 on Earth is not enough.
    /// </summary>
    float ToUnlockMoon = 75.55F;
    public void Start()
    {
        if (PlayerPrefs.GetFloat("BestOnEarth") > ToUnlockMoon)
        {
            helpimg.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("BestOnEarth") > ToUnlockMoon)
        {
            // Enabling the animator plays the unlocked state of the Moon button.
            moonButton.enabled = true;
        }
    }
    public void helpButton()
    {
        HelpText.text="to unlock moon you need to    score 75.55m on earth    good luck!...";
     helpBG.SetActive(true);
    }
       
    public void loadLevel(int SceneIndex)
    {if (PlayerPrefs.GetFloat("BestOnEarth") > ToUnlockMoon)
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
            // Progress stops at 0.9 until activation, so 0.9 is mapped to a full bar; for example,
            // 0.72 gives 0.8 and "80%".
            float Progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = Progress;
            loadingText.text = ((int)(Progress*100f))+"%";
            yield return null;
        }
    }
    }
