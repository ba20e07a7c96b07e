/*
 * Tracks the Venus run as elapsed seconds while stopScore is set, showing metres and saving any
 * higher best score.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScorePlanetVenus : MonoBehaviour
{
    public Text scoreInVenus;
    private float score;

    private void Update()
    {
        if (car1Destroyed.stopScore)
        {
            score += Time.deltaTime;
            scoreInVenus.text = score.ToString("0.0") + "m";
        }

        if (PlayerPrefs.GetFloat("BestOnVenus") < score)
        {
            PlayerPrefs.SetFloat("BestOnVenus", score);
        }
    }
}
