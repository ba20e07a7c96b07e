// Stand-in for UnityEngine.Random.
namespace UnityEngine;

public static class Random
{
    static readonly System.Random random = new();

    // uniform on the sphere: a uniform height and a uniform angle around it
    public static Vector3 onUnitSphere
    {
        get
        {
            float z = random.NextSingle() * 2 - 1, angle = random.NextSingle() * 2 * System.MathF.PI;
            float r = System.MathF.Sqrt(1 - z * z);
            return new Vector3(r * System.MathF.Cos(angle), r * System.MathF.Sin(angle), z);
        }
    }
}
