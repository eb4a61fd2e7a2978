/*
 * Shows the inventory object at start. Calling startplayer shows a countdown text and enables the
 * player's CharacterController about five seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Enableinv : MonoBehaviour {
    
    public GameObject inv;
public GameObject player;

public Text Starttxt;
public GameObject txt;

    // Use this for initialization
    void Start () {
        inv.SetActive(true);
       }
    
    
     /// <summary>
     /// Counts from 5 down to 1 with one second per step. WaitForSeconds uses scaled time, so a
     /// timeScale of 0 holds the countdown.
     /// </summary>
     IEnumerator startgameplayer()
    {
        Starttxt.text = "Starting in 5";
        yield return new WaitForSeconds(1);
        Starttxt.text = "Starting in 4";
        yield return new WaitForSeconds(1);
        Starttxt.text = "Starting in 3";
        yield return new WaitForSeconds(1);
        Starttxt.text = "Starting in 2";
        yield return new WaitForSeconds(1);
        Starttxt.text = "Starting in 1";
        yield return new WaitForSeconds(1);
        player.GetComponent<CharacterController>().enabled = true;
        // The countdown object is hidden only after the controller is on.
        txt.SetActive(false);
        StopCoroutine("startgameplayer");


    }

    public void startplayer()
    {
        txt.SetActive(true);
        StartCoroutine("startgameplayer");
    }

}
