// Stand-in for UnityEngine.RuntimePlatform: the platforms the game checks.
namespace UnityEngine;

public enum RuntimePlatform
{
    WindowsEditor = 7,
    Android = 11
}
