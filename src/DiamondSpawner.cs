using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//generates diamond spheres randomly  around the planets
public class DiamondSpawner : MonoBehaviour
{
    public GameObject Diamond;
    public GameObject planet;
    public float time;
    public GameObject pauseUI;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(spawnObj());
    }

    /// <summary>
    /// Spawns one diamond, waits time seconds, then starts a fresh copy of itself, so spawning
    /// repeats for as long as this object stays active.
    /// </summary>
    IEnumerator spawnObj()
    {
        //generates diamond around the planets based on planets scale
        Vector3 spawnPosition = Random.onUnitSphere * (planet.transform.localScale.x / 2 + Diamond.transform.localScale.y*2) + planet.transform.position ;
        Quaternion spawnRotation = Quaternion.identity;

        // The radius is half the planet's x-scale plus twice the diamond's y-scale; e.g. 10 and
        // 0.5 give 5 + 1 = 6 units from the planet centre.
        GameObject newCharacter = Instantiate(Diamond, spawnPosition, spawnRotation);
        //follows perfect curvature of the track
        newCharacter.transform.LookAt(planet.transform);
        // LookAt aims forward at the planet centre; tipping -90 degrees about x then turns the
        // diamond's up axis away from the centre.
        newCharacter.transform.Rotate(-90, 0, 0);
        //respawns diamonds after time
        yield return new WaitForSeconds(time);
        StartCoroutine(spawnObj());
    }
    void Update()
    {
         if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
        {
            
            if (Input.GetKey(KeyCode.Escape))
            {
                //pauses the game but not the scoring
                pauseUI.SetActive(true);
                // WaitForSeconds uses scaled time, so a time scale of 0 also halts diamond
                // spawning.
                Time.timeScale = 0f;
                FindObjectOfType<audioManager>().stop("mainTheme");
            }
        }
    }
                
 
}
