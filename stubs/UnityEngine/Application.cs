// Stand-in for UnityEngine.Application: the game's platform, Android (its back key is Escape);
// Quit and OpenURL are printed and recorded for the host, not acted on.
using System.Collections.Generic;

namespace UnityEngine;

public static class Application
{
    public static readonly List<string> openedURLs = new();
    public static bool quitCalled { get; private set; }

    public static RuntimePlatform platform => RuntimePlatform.Android;

    public static void Quit()
    {
        quitCalled = true;
        Debug.Log("[app] quit");
    }

    public static void OpenURL(string url)
    {
        openedURLs.Add(url);
        Debug.Log("[app] open " + url);
    }
}
