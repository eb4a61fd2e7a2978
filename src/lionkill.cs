/*
 * Watches the lion's Emerald_Animal_AI, and once it is disabled treats the lion as dead: it shows
 * ShowInfo in the GameCanvas message text, enables PassToDeadAnimals, and after two seconds
 * replaces the message with Hidenfo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lionkill : MonoBehaviour
{
    public GameObject GameCanvas;
    public GameObject lion;
    public string ShowInfo;
    public string Hidenfo;

    // Use this for initialization
    void Start()
    {

        // Overwrites any GameCanvas assigned in the Inspector with the object tagged GameCanvas.
        GameCanvas = GameObject.FindWithTag("GameCanvas");

    }
    // Update is called once per frame
    void Update()
    {

        if (lion.GetComponent<Emerald_Animal_AI>().enabled == false)
        {
            dead();
        }
    }
    public void dead()
    {
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
        lion.GetComponent<PassToDeadAnimals>().enabled = true;
        // Stops Update from calling dead again. Disabling a MonoBehaviour does not stop its
        // coroutines, so the message still clears.
        lion.GetComponent<lionkill>().enabled = false;
        StartCoroutine(showkillinfo());


    }
    private IEnumerator showkillinfo()
    {
        yield return new WaitForSeconds(2);
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
        StopCoroutine(showkillinfo());
    }
}
