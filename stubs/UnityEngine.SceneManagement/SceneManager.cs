// Stand-in for UnityEngine.SceneManagement.SceneManager: the host registers each scene's builder in build order;
// a load switches scenes at the start of the next frame, keeping only the objects kept by DontDestroyOnLoad.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    static readonly List<(string name, Action build)> scenes = new();
    static int next = -1;
    static AsyncOperation operation;

    public static void Register(string sceneName, Action build) => scenes.Add((sceneName, build));

    public static void LoadScene(string sceneName)
    {
        next = scenes.FindIndex(scene => scene.name == sceneName);
        operation = null;
    }

    public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
    {
        next = sceneBuildIndex;
        return operation = new AsyncOperation();
    }

    internal static void Advance()
    {
        // an asynchronous load climbs to 0.9 over three frames, then the scene switches
        if (operation != null && operation.progress < 0.9f)
        {
            operation.progress = Math.Min(0.9f, operation.progress + 0.3f);
            return;
        }
        if (next < 0) return;
        if (operation != null)
        {
            operation.progress = 1;
            operation.isDone = true;
        }
        Action build = scenes[next].build;
        next = -1;
        operation = null;
        Frame.Clear();
        Time.timeSinceLevelLoad = 0;
        Frame.loading++;
        build();
        Frame.loading--;
        Frame.AwakePending();
    }
}
