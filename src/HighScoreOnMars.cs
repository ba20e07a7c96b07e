using UnityEngine;
using UnityEngine.UI;

public class HighScoreOnMars : MonoBehaviour
{
   public Text bestOnMars;

    
    /// <summary>
    /// Polls every frame; an unset key shows as d = 0.0m.
    /// </summary>
    void Update()
    {
      //changes the text from UI for score
        bestOnMars.text=  "d = " + PlayerPrefs.GetFloat("BestOnMars").ToString("0.0") +"m";
    }
}
