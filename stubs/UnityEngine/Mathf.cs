// Stand-in for UnityEngine.Mathf.
namespace UnityEngine;

public static class Mathf
{
    public const float Deg2Rad = System.MathF.PI / 180;

    public static float Clamp01(float value) => System.Math.Clamp(value, 0, 1);
}
