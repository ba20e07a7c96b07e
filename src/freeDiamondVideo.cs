/*
 * A rewarded-video chest with a 60-second cooldown. The time of the last opening is stored as
 * DateTime ticks in PlayerPrefs. While the button is disabled, Update counts down until the
 * cooldown passes. A click shows an ad when one is ready and grants 50 diamonds if it is watched
 * to the end, otherwise it asks NetworkCheck to explain why.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class freeDiamondVideo : MonoBehaviour
{
    private Button diamondButton;
    private Text chestTimer;
    private ulong lastfreeDiamond;
    private bool checkad=false;
    private float msToWait = 60 * 1000;

    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID");
        diamondButton = GetComponent<Button>();
        // PlayerPrefs has no ulong type, so the ticks are stored as a string. The default of "0"
        // makes the chest ready on first launch.
        lastfreeDiamond = ulong.Parse(PlayerPrefs.GetString("lastDiamondOpen", "0"));
        chestTimer = GetComponentInChildren<Text>();

        // chestTimer must be assigned first, because IschestReady writes "Free" to it when the
        // cooldown has passed.
        if (!IschestReady())
        {
            diamondButton.interactable = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!diamondButton.IsInteractable())
        {
            if (IschestReady())
            {//chest ready 
                diamondButton.interactable = true;
            }
            else
            {
                // Ticks are 100 ns: 45 seconds after opening gives 450,000,000 ticks, then 45,000
                // ms, then (60000 − 45000) / 1000 = 15, shown as "15s".
                ulong elapsedTicks = (ulong)System.DateTime.Now.Ticks - lastfreeDiamond;
                ulong duration = elapsedTicks / System.TimeSpan.TicksPerMillisecond;
                float secondsLeft = (msToWait - duration) / 1000;
                chestTimer.text = (secondsLeft % 60).ToString("00") + "s";
            }
           
        }
    }

    public void Chestclick()
    {
        if (Advertisement.IsReady())
        {
            // The cooldown starts when the ad is shown, whatever its result, so a skipped ad still
            // waits the full minute.
            lastfreeDiamond = (ulong)System.DateTime.Now.Ticks;
            PlayerPrefs.SetString("lastDiamondOpen", lastfreeDiamond.ToString());
            diamondButton.interactable = false;
            ShowOptions options = new ShowOptions();
            options.resultCallback = Freegems;
            Advertisement.Show("rewardedVideo", options);

        }
        //check connection and display error
        else
        {
            FindObjectOfType<NetworkCheck>().checkConnection();
        }
    }

    public void Freegems(ShowResult result)
    {
        // Only a fully watched ad pays out; skipped or failed ads give nothing.
        if(result == ShowResult.Finished)
        {
            SaveManager.Instance.state.Diamonds += 50;
            SaveManager.Instance.Save();
        }
    }

    bool IschestReady()
    {
        ulong elapsedTicks = (ulong)System.DateTime.Now.Ticks - lastfreeDiamond;
        ulong duration = elapsedTicks / System.TimeSpan.TicksPerMillisecond;
        float secondsLeft = (msToWait - duration) / 1000;
        if (secondsLeft < 0)
        {
            chestTimer.text = "Free";
            return true;
        }
        return false;
    }
}
