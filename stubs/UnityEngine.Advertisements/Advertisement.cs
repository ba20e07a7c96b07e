// Stand-in for Unity Ads: no ad network here. Initialize readies a blank placeholder ad,
// and Show plays it at once and reports it finished.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    static bool ready;
    public static int shownCount { get; private set; }

    public static void Initialize(string gameId) => ready = true;

    public static bool IsReady() => ready;

    public static void Show(string placementId, ShowOptions showOptions)
    {
        shownCount++;
        Debug.Log("[ad] " + placementId + " shown");
        showOptions.resultCallback?.Invoke(ShowResult.Finished);
    }

    // a test's call: no ad is ready until Initialize again
    public static void Reset() => ready = false;
}
