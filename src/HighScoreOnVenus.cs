/*
 * Redraws the stored Venus best each frame as text like "d = 4.2m".
 */
using UnityEngine;
using UnityEngine.UI;


public class HighScoreOnVenus : MonoBehaviour
{
    public Text bestOnVenus;

    private void Update()
    {
        bestOnVenus.text = "d = " + PlayerPrefs.GetFloat("BestOnVenus").ToString("0.0") + "m";
    }
}
