/*
 * Button handlers that load the Earth scene or the car selection scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playAgain : MonoBehaviour
{
    public void PlayAgain()
    {
        SceneManager.LoadScene("EarthPlanet");
    }

    public void carSelectMenu()
    {
        SceneManager.LoadScene("carSelect");
    }
}
