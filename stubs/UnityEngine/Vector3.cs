// Stand-in for UnityEngine.Vector3; the arithmetic is System.Numerics'.
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 down => new Vector3(0, -1, 0);

    public float magnitude => ((N.Vector3)this).Length();

    // like the engine, too short a vector normalizes to zero
    public Vector3 normalized => magnitude > 1e-5f ? N.Vector3.Normalize(this) : new Vector3();

    public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
    public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
    public static Vector3 operator -(Vector3 a) => -(N.Vector3)a;
    public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
    public static Vector3 operator *(float d, Vector3 a) => (N.Vector3)a * d;

    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}
