using UnityEngine;
using UnityEngine.Advertisements;

//shows an ad when the game finishes
public class adManager : MonoBehaviour
{
    public void CheckAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show("video", new ShowOptions());
        }
    }
}
