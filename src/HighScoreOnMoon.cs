using UnityEngine;
using UnityEngine.UI;

public class HighScoreOnMoon : MonoBehaviour
{
   public Text bestOnMoon;

    
    /// <summary>
    /// Polls every frame; an unset key shows as d = 0.0m.
    /// </summary>
    void Update()
    {
      //changes the text from UI for score
        bestOnMoon.text=  "d = " + PlayerPrefs.GetFloat("BestOnMoon").ToString("0.0") +"m";
    }
}
