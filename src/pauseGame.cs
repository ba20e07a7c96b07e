/*
 * Pauses and resumes play from UI buttons by showing or hiding the pause panel, freezing or
 * restoring time scale, and stopping or playing the main theme through the scene's audio manager.
 */
using UnityEngine;

public class pauseGame : MonoBehaviour
{
    public GameObject pauseUI;

    public void gamePaused()
    {
        pauseUI.SetActive(true);
        Time.timeScale = 0f;
        FindObjectOfType<audioManager>().stop("mainTheme");
    }

    public void gameResume()
    {
        pauseUI.SetActive(false);
        Time.timeScale = 1f;
        FindObjectOfType<audioManager>().play("mainTheme");
    }


    /// <summary>
    /// Both branches pause, so the game also stays paused on return to the app until resume is
    /// pressed.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused == true)
        {
            pauseUI.SetActive(true);
            Time.timeScale = 0f;
            FindObjectOfType<audioManager>().stop("mainTheme");
        }
        else
        {
            pauseUI.SetActive(true);
            Time.timeScale = 0f;
            FindObjectOfType<audioManager>().stop("mainTheme");
        }
    }
}
