/*
 * Spins the object slowly each frame and lets a mouse drag turn it further.
 */
using UnityEngine;

public class ViewCar : MonoBehaviour
{
    public float rotSpeed = 20f;
    public float speed = 5f;

    // Update is called once per frame
    private void Update()
    {
        transform.Rotate(Vector3.down * (speed * Time.deltaTime));
    }

    private void OnMouseDrag()
    {
        // At rotSpeed 20, one unit of Mouse X turns about 0.35 degrees.
        float rotX = Input.GetAxis("Mouse X") * rotSpeed * Mathf.Deg2Rad;

        transform.Rotate(Vector3.up, -rotX);
    }
}
