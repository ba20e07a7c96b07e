/*
 * Shows a quit prompt when Escape or the Android back key is held, on Android or in the Windows
 * editor. Its Yes and No buttons either quit the app or hide the prompt again.
 */
using UnityEngine;

public class exitGame : MonoBehaviour
{
    public GameObject QuitUI;
    public void Update()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
        {
            // GetKey stays true while the key is held, so the prompt is activated again every
            // frame it is down.
            if (Input.GetKey(KeyCode.Escape))
            {
                //Returning Quit canvas
                QuitUI.SetActive(true);
            }
        }
    }

    public void YesButton()
    {
        //closes App
        Application.Quit();
        Debug.Log("application quitting");
    }
    
    public void NoButton()
    {
        QuitUI.SetActive(false);
    }
}
