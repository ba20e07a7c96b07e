/*
 * Times the Earth run like the other planet scores, keeping the stored Earth best current and
 * setting a static unlock flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class scorePlanetEarth : MonoBehaviour
{
    public Text scoreInEarth;
    private float score;
    public static bool earthUnlocked;

    private void Update()
    {
        if (car1Destroyed.stopScore)
        {
            score += Time.deltaTime;
            scoreInEarth.text = score.ToString("0.0") + "m";
        }

        if (PlayerPrefs.GetFloat("BestOnEarth") < score)
        {
            PlayerPrefs.SetFloat("BestOnEarth", score);
        }

        // The flag is set once the run passes 10 seconds and is never cleared in this class.
        if (score > 10)
        {
            earthUnlocked = true;
        }
    }
}
