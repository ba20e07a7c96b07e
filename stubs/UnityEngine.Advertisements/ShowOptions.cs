// Stand-in for Unity Ads' ShowOptions: whom to tell how the ad ended.
namespace UnityEngine.Advertisements;

public class ShowOptions
{
    public System.Action<ShowResult> resultCallback;
}
