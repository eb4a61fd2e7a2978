/*
 * Counts survival time each frame until the player dies, then shows the death screen with the last
 * formatted time. Death is found by polling the Dead flag of the vp_FPPlayerDamageHandler on
 * AdvancedPlayerMobile, or by a call to playerdead.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SurvivalTime : MonoBehaviour
{
    public bool StopTime = false;
    public float timer;
    public string timerFormatted;
    

    public float BestSurvivalTime;
    public Text BestSurvivalTimeText;

    public GameObject DeathScreen;
    vp_FPPlayerDamageHandler PlayerHealth;

    // Use this for initialization
    void Start()
    {

        BestSurvivalTime = PlayerPrefs.GetFloat("timer");
        PlayerHealth = GameObject.Find("AdvancedPlayerMobile").GetComponent<vp_FPPlayerDamageHandler>();
    }

    public void playerdead()
    {
        StopTime = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (PlayerHealth.Dead)
            playerdead();

        if (StopTime == false)
        {
            //-- Update the timer
            timer += Time.deltaTime;

            //-- Format the timer as hours:minutes
            TimeSpan time = TimeSpan.FromSeconds(timer);
            
            // Only hours and minutes are shown; for example 3725 seconds gives 01h:02m, and the
            // seconds are dropped.
            timerFormatted = String.Format("{0:D2}h:{1:D2}m",
             time.Hours,
             time.Minutes);
        }
        else
        {
            if (StopTime == true)
            {
                DeathScreen.SetActive(true);
                // Runs every frame after death, rewriting the saved "timer" value with the frozen
                // time.
                PlayerPrefs.SetFloat("timer", timer);
                BestSurvivalTime = PlayerPrefs.GetFloat("timer");

                BestSurvivalTimeText.text = timerFormatted.ToString();
            }
        }


    }
}
