// Stand-in for UnityEngine.Transform: position, rotation and scale, with the parent for the hierarchy only.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public Transform parent { get; private set; }
    internal readonly List<Transform> children = new();

    public void SetParent(Transform newParent)
    {
        parent?.children.Remove(this);
        parent = newParent;
        parent?.children.Add(this);
    }

    public Vector3 up => rotation * Vector3.up;

    // rotations are in the object's own space, as the engine's default
    public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers);

    public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

    public void Rotate(Vector3 axis, float angle) => rotation *= Quaternion.AngleAxis(angle, axis);

    // turns forward (z) at the target, keeping up as near world up as it can
    public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);

    public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
}
