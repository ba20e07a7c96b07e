// Stand-in for UnityEngine.Quaternion, with the engine's conventions; the arithmetic is System.Numerics'.
using System;
using N = System.Numerics;

namespace UnityEngine;

public struct Quaternion
{
    public float x, y, z, w;

    public static Quaternion identity => N.Quaternion.Identity;

    // z first, then x, then y, in degrees
    internal static Quaternion Euler(Vector3 e) =>
        N.Quaternion.CreateFromYawPitchRoll(e.y * Mathf.Deg2Rad, e.x * Mathf.Deg2Rad, e.z * Mathf.Deg2Rad);

    internal static Quaternion AngleAxis(float angle, Vector3 axis) =>
        N.Quaternion.CreateFromAxisAngle(axis.normalized, angle * Mathf.Deg2Rad);

    /// <summary>
    /// a forward parallel to upwards, or one of zero length, makes the cross product zero and the
    /// result NaN here, where Unity still returns a rotation
    /// </summary>
    internal static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
    {
        N.Vector3 f = forward.normalized;
        N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(upwards, f));
        N.Vector3 u = N.Vector3.Cross(f, r);
        return N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
    }

    public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
    {
        N.Vector3 from = fromDirection.normalized, to = toDirection.normalized;
        N.Vector3 axis = N.Vector3.Cross(from, to);
        float angle = MathF.Acos(Math.Clamp(N.Vector3.Dot(from, to), -1, 1));
        // opposite directions also give a near-zero cross product, so they yield identity here,
        // where Unity gives a half turn
        return axis.Length() < 1e-6f ? identity : N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle);
    }

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp(a, b, Mathf.Clamp01(t));

    public static Quaternion operator *(Quaternion lhs, Quaternion rhs) => (N.Quaternion)lhs * (N.Quaternion)rhs;
    public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation);

    public static implicit operator N.Quaternion(Quaternion q) => new N.Quaternion(q.x, q.y, q.z, q.w);
    public static implicit operator Quaternion(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
}
