using UnityEngine;
using UnityEngine.UI;

public class HighScoreOnJupiter : MonoBehaviour
{
   public Text bestOnJupiter;

    
    /// <summary>
    /// Polls every frame; an unset key shows as d = 0.0m.
    /// </summary>
    void Update()
    {
      //changes the text from UI for score
        bestOnJupiter.text=  "d = " + PlayerPrefs.GetFloat("BestOnJupiter").ToString("0.0") +"m";
    }
}
