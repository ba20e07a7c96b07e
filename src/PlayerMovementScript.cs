/*
 * Moves a body forward along its own heading every physics step at a fixed speed, while flags set
 * by held UI buttons yaw it left or right each frame.
 */
using UnityEngine;

public class PlayerMovementScript : MonoBehaviour
{
    private Vector3 moveDirection;
    private float moveSpeed = 3.5f;
    private float rotateSpeed = 210f;
    private bool pressRight = false;
    private bool pressLeft = false;

    private void Update()
    {
        if (pressLeft)
        {
            // At 210 degrees per second, a full turn takes about 1.7 seconds of holding.
            transform.Rotate(-Vector3.up * rotateSpeed * Time.deltaTime);
        }

        if (pressRight)
        {
            transform.Rotate(Vector3.up * rotateSpeed * Time.deltaTime);
        }

        moveDirection = new Vector3(0, 0, 2).normalized;
    }

    private void FixedUpdate()
    {
        // This overwrites the vector set in Update, so only this unit forward vector drives
        // motion.
        moveDirection = new Vector3(0, 0, 1);
        // TransformDirection makes the step follow the current heading; 3.5 units per second gives
        // 0.07 units in a 0.02 s step.
        GetComponent<Rigidbody>()
            .MovePosition((
                GetComponent<Rigidbody>().position +
                (transform.TransformDirection(moveDirection) *
                moveSpeed *
                Time.deltaTime)
            ));
    }

    /// <summary>
    /// Press and release drive the right turn; pointer down and up drive the left turn.
    /// </summary>
    public void OnPress()
    {
        pressRight = true;
    }

    public void OnRelease()
    {
        pressRight = false;
    }

    public void OnPointerDown()
    {
        pressLeft = true;
    }

    public void OnPointerUp()
    {
        pressLeft = false;
    }
}
