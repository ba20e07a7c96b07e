using UnityEngine;

public class planetMove : MonoBehaviour
{
    public float speed = 3;

    // Update is called once per frame
    void Update()
    {
        // Scaled by deltaTime, so speed is degrees per second about the downward axis.
        transform.Rotate(Vector3.down * (speed * Time.deltaTime));
    }
}
