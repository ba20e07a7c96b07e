// Stand-in for UnityEngine.Rigidbody: forces change velocity and each physics step moves the body.
// No collision detection: the host delivers OnCollisionEnter.
namespace UnityEngine;

public class Rigidbody : Component
{
    public Vector3 velocity;
    public bool useGravity = true;
    public RigidbodyConstraints constraints;
    Vector3? moveTo;

    public Vector3 position
    {
        get => transform.position;
        set => transform.position = value;
    }

    // a force over one physics step, for a body of mass 1
    public void AddForce(Vector3 force) => velocity += force * Time.fixedDeltaTime;

    public void MovePosition(Vector3 target) => moveTo = target;

    internal void Simulate()
    {
        if (useGravity) velocity += new Vector3(0, -9.81f, 0) * Time.fixedDeltaTime;
        position = (moveTo ?? position) + velocity * Time.fixedDeltaTime;
        moveTo = null;
    }
}
