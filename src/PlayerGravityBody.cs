/*
 * Hands the object's own transform to an assigned planet each physics step, after turning off
 * built-in gravity and physics rotation so the planet alone moves and orients it.
 */
using UnityEngine;

public class PlayerGravityBody : MonoBehaviour
{
    public PlanetScript attractorPlanet;
    private Transform playerTransform;

    void Start()
    {
        GetComponent<Rigidbody>().useGravity = false;
        GetComponent<Rigidbody>().constraints =
            RigidbodyConstraints.FreezeRotation;
        playerTransform = transform;
    }

    void FixedUpdate()
    {
        // When no planet is assigned, the body floats.
        if (attractorPlanet)
        {
            attractorPlanet.Attract(playerTransform);
        }
    }
}
