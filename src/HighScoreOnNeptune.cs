using UnityEngine;
using UnityEngine.UI;

public class HighScoreOnNeptune : MonoBehaviour
{
   public Text bestOnNeptune;

    
    /// <summary>
    /// Polls every frame; an unset key shows as d = 0.0m.
    /// </summary>
    void Update()
    {
      //changes the text from UI for score
        bestOnNeptune.text=  "d = " + PlayerPrefs.GetFloat("BestOnNeptune").ToString("0.0") +"m";
    }
}
