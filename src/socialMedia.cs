/*
 * Toggles a slide-out panel of promotion buttons and opens external pages in the system browser or
 * store app. The two arrow methods swap which arrow is visible, so only the control that matches
 * the panel state is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//to promote other games from company through social media 
public class socialMedia : MonoBehaviour
{
   public GameObject MediaPanel;
   public GameObject upArrow;
   public GameObject downArrow;
   
   /// <summary>
   /// Opening the panel shows the down arrow in place of the up arrow, and DownArrow reverses all
   /// three.
   /// </summary>
   public void UpArrow()
   {
       MediaPanel.SetActive(true);
       downArrow.SetActive(true);
       upArrow.SetActive(false);
   }
   public void DownArrow()
   {
       MediaPanel.SetActive(false);
       downArrow.SetActive(false);
        upArrow.SetActive(true);
   }
   public void openInsta()
   {
       Application.OpenURL("https://www.instagram.com/mkstarstudio/");
   }
    public void openFB()
   {
       Application.OpenURL("https://www.facebook.com/mkstarstudio/");
   }
    public void playMazeEscpae()
   {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.AldaVioGames.TheMazeEscape&hl=en");
   }
    public void playLineRider()
   {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.AldaVioStudio.LineDraw&hl=en");
   }

   }
