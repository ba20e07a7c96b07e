using UnityEngine;
using UnityEngine.UI;

public class HighScoreOnEarth : MonoBehaviour
{
   public Text bestOnEarth;

    
    /// <summary>
    /// Polls every frame; an unset key shows as d = 0.0m.
    /// </summary>
    void Update()
    {
      //changes the text from UI for score
        bestOnEarth.text=  "d = " + PlayerPrefs.GetFloat("BestOnEarth").ToString("0.0") +"m";
    }
}
