using UnityEngine;
using UnityEngine.SceneManagement;

//fades the logo out while the preloader screen shows
public class LogoPreloader : MonoBehaviour
{
    public CanvasGroup fadeGroup;
    private float loadTime;

    private float minimumLogoTime = 3;
   
    void Start()
    {
        fadeGroup = FindObjectOfType<CanvasGroup>();
        fadeGroup.alpha = 1;
        if (Time.time < minimumLogoTime)
        {
            loadTime = minimumLogoTime;
        }

        else
        {
            loadTime = Time.time;
        }

    }

    // Update is called once per frame
    void Update()
    {//this is to fade to next scene after 3 seconds
        if (Time.time < minimumLogoTime)
        {
            fadeGroup.alpha = 1 - Time.time;
        }

        if (Time.time > minimumLogoTime)
        {
            // A start within the first 3 seconds sets loadTime to 3, so alpha climbs from 0 at 3s
            // to 1 at 4s, and then Menu loads.
            fadeGroup.alpha = Time.time - loadTime;
            if (fadeGroup.alpha >= 1)
            {
                SceneManager.LoadScene("Menu");
            }
        }

    }
}
