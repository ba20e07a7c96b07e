// Stand-in for UnityEngine.AsyncOperation: a scene loading in the background.
namespace UnityEngine;

public class AsyncOperation
{
    public bool isDone { get; internal set; }
    public float progress { get; internal set; }
}
