/*
 * Watches an animal's AI component. Once it is disabled, shows a kill message, enables
 * PassToDeadAnimals on the animal and disables the animal's Crockill. After two seconds the
 * message text is replaced with Hidenfo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Crockill : MonoBehaviour
{
    public GameObject GameCanvas;
    public GameObject Croc;
    public string ShowInfo;
    public string Hidenfo;
    // Start is called before the first frame update
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame. dead() disables Croc's Crockill, which stops this polling when the
        // script sits on Croc.
        if (!Croc.GetComponent<Emerald_Animal_AI>().enabled)
        {
            dead();
        }
    }

    public void dead()
    {
        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
        Croc.GetComponent<PassToDeadAnimals>().enabled = true;
        Croc.GetComponent<Crockill>().enabled = false;


        // Disabling a MonoBehaviour does not stop its running coroutines, so the message still
        // resets after the wait.
        StartCoroutine(showkillinfo());
    }
    IEnumerator showkillinfo()
    {
        yield return new WaitForSeconds(2f);

        GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;

        StopCoroutine(showkillinfo());

    }
}
