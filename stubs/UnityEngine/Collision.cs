// Stand-in for UnityEngine.Collision: names the other object; the host builds it, having no physics engine.
namespace UnityEngine;

public class Collision
{
    public GameObject gameObject { get; }

    public Collision(GameObject other) => gameObject = other;
}
