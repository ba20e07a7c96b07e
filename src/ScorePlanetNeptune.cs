/*
 * Accumulates seconds as the Neptune distance while the shared flag is set, displays it and saves
 * it whenever it tops the stored best.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScorePlanetNeptune : MonoBehaviour
{
    public Text scoreInNeptune;
    private float score;

    private void Update()
    {
        if (car1Destroyed.stopScore)
        {
            score += Time.deltaTime;
            scoreInNeptune.text = score.ToString("0.0") + "m";
        }

        if (PlayerPrefs.GetFloat("BestOnNeptune") < score)
        {
            PlayerPrefs.SetFloat("BestOnNeptune", score);
        }
    }
}
