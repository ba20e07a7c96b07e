using UnityEngine;
using UnityEngine.SceneManagement;
//fades in and out between scenes
public class MenuScene : MonoBehaviour
{
    public CanvasGroup fadeGroup;

    /// <summary>
    /// At 0.33 per second, the fade from alpha 1 reaches 0 after about 3 seconds of scene time.
    /// </summary>
    private float fadeInSpeed=0.33f;
    void Start()
    {
        //changes alpha to 1 as before the scene chnges
        fadeGroup = FindObjectOfType<CanvasGroup>();
        fadeGroup.alpha = 1;
     
       

    }

    // Update is called once per frame
    void Update()
    {
        //fade in add scene into view

        fadeGroup.alpha = 1 - Time.timeSinceLevelLoad * fadeInSpeed;

    }
}
