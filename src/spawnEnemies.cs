/*
 * Every second, places a copy of the character at a random point around the planet, turns it
 * toward the planet, then starts the next spawn.
 */
using System.Collections;
using UnityEngine;

public class spawnEnemies : MonoBehaviour
{
    public GameObject character;
    public GameObject planet;

    void Start()
    {
        StartCoroutine(spawnObj());
    }

    IEnumerator spawnObj()
    {
        // The radius is half the planet's x scale plus 35 times the character's y scale; a planet
        // of scale 100 and a character of 1 give 85.
        Vector3 spawnPosition =
            (Random.onUnitSphere *
            ((planet.transform.localScale.x / 2) +
            (character.transform.localScale.y * 35)) +
            planet.transform.position);
        Quaternion spawnRotation = Quaternion.identity;
        GameObject newCharacter =
            Instantiate(character, spawnPosition, spawnRotation);

        newCharacter.transform.LookAt(planet.transform);
        // Tilts the copy a quarter turn about its own x axis after it faces the planet.
        newCharacter.transform.Rotate(-90.0f, 0f, 0f);

        yield return new WaitForSeconds(1.0f);
        // Each pass starts a fresh coroutine, so spawning repeats indefinitely.
        StartCoroutine(spawnObj());
    }
}
