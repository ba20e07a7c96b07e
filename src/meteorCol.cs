/*
 * Meteors hitting Earth-tagged objects put out their fire and smoke after two seconds and vanish
 * later, while hitting cars removes them at once.
 */
using System.Collections;
using UnityEngine;

public class meteorCol : MonoBehaviour
{
    public GameObject fire;
    public GameObject smoke;
    public GameObject meteor;

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Earth")
        {
            StartCoroutine(firestop());
        }

        if (col.gameObject.tag == "cars")
        {
            Destroy(meteor);
        }
    }

    IEnumerator firestop()
    {
        yield return new WaitForSeconds(2.0f);
        fire.SetActive(false);
        smoke.SetActive(false);

        // The meteor lingers 112 seconds after impact.
        yield return new WaitForSeconds(110.0f);
        Destroy(meteor);
    }
}
