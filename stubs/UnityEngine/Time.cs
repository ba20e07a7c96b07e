// Stand-in for UnityEngine.Time: the clocks that Frame advances.
namespace UnityEngine;

public static class Time
{
    public static float time { get; internal set; }
    public static float deltaTime { get; internal set; }
    public static float timeSinceLevelLoad { get; internal set; }
    public static float fixedDeltaTime => 0.02f;
    public static float timeScale = 1;
}
