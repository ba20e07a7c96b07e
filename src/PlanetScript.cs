/*
 * Pulls a player body toward the planet centre with a signed gravity value, where a negative value
 * attracts, and turns the body's up axis to point out from the centre.
 */
using UnityEngine;

public class PlanetScript : MonoBehaviour
{
    public float gravity = -12;

    public void Attract(Transform playerTransform)
    {
        Vector3 targetDir = (
            playerTransform.position - transform.position
        ).normalized;
        Vector3 bodyUp = playerTransform.up;

        playerTransform.GetComponent<Rigidbody>().AddForce(targetDir * gravity);

        Quaternion targetRot = Quaternion.FromToRotation(bodyUp, targetDir) *
            playerTransform.rotation;
        // Slerp clamps its factor, so 50*deltaTime reaches 1 at a 0.02 s frame and snaps fully
        // onto the target rotation.
        playerTransform.rotation = Quaternion.Slerp(
            playerTransform.rotation,
            targetRot,
            50 * Time.deltaTime
        );
    }
}
