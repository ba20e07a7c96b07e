/*
 * Counts elapsed seconds as metres while stopScore is set, storing a new Mars best whenever the
 * run exceeds it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScorePlanetMars : MonoBehaviour
{
    public Text scoreInMars;
    private float score;

    private void Update()
    {
        if (car1Destroyed.stopScore)
        {
            score += Time.deltaTime;
            scoreInMars.text = score.ToString("0.0") + "m";
        }

        if (PlayerPrefs.GetFloat("BestOnMars") < score)
        {
            PlayerPrefs.SetFloat("BestOnMars", score);
        }
    }
}
