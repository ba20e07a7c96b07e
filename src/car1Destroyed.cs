/*
 * Tracks the car's lives against meteor hits and runs the game-over sequence. Every meteor
 * collision takes a life and plays the fire effect. When the count reaches zero, it destroys the
 * car, shows the game-over UI, triggers an ad, stops the score and the main theme.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
//death calculations and gameover virtues
public class car1Destroyed : MonoBehaviour
{

    public GameObject car1;
    public GameObject gameOverUI;
    /// <summary>
    /// A static flag set true at the start of a run and false on death, so scoring code can read it
    /// without a reference.
    /// </summary>
    public static bool stopScore;
    public GameObject fireParticle;
    public int lives;
    public Text health;
    public static car1Destroyed Instance { get; set; }
    public bool isDeadcheck = false;
    void Start()
    {
       Instance = this;
        stopScore = true;
        FindObjectOfType<audioManager>().play("mainTheme");
    }
    void Update()
    {
        health.text = lives.ToString();
    }

    void OnCollisionEnter(Collision col)
    {
        //checks when a meteor touches a car
         if (col.gameObject.tag == "meteor")
         {
             LivesRemaining();
             // Game over fires only when lives lands exactly on 0, on the hit that takes the last
             // life.
             if (lives == 0)
             {
                 Destroy(car1);
                 gameOverUI.SetActive(true); 
                 isDeadcheck = true;
                 //triggers ad when game finishes
                 FindObjectOfType<adManager>().CheckAd();
                stopScore=false;
                FindObjectOfType<audioManager>().stop("mainTheme");
            }
           
            // Runs on every meteor hit, including the fatal one.
            fire();
         }
    }
        public void LivesRemaining()
        {
            lives--;

        }

        public void fire()
        {
            FindObjectOfType<audioManager>().play("collide");
            fireParticle.SetActive(true);

            StartCoroutine(stopfire());
        }

        IEnumerator stopfire()
        {
            yield return new WaitForSeconds(5);
            fireParticle.SetActive(false);
            

        }
    }
