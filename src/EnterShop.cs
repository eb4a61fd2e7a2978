/*
 * Moves the player between an outside area and a shop interior behind a timed black screen, and
 * keeps which side they are on in PlayerPrefs under "playerinshop" (1 inside, 0 outside). The
 * trigger handlers show the enter or exit button according to that stored value. GoInShop or
 * GoOutShop then starts a coroutine that plays a sound, hides both buttons, waits three seconds,
 * moves the player to the matching marker and swaps which of Inshop and Outshop is active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class EnterShop : MonoBehaviour
{
    public GameObject Player;

    public GameObject Inshop;
    public GameObject Outshop;
    public GameObject EnterButton;
    public GameObject ExitButton;

    public GameObject BlackScreen;

    public GameObject InshopPostion;
    public GameObject OutshopPostion;


    public int playerinshop;

    void Start()
    {
        // A missing key reads as 0, so a fresh save starts outside, and only a stored 1 switches
        // the scene to the interior here.
        playerinshop = PlayerPrefs.GetInt("playerinshop");
        if (playerinshop == 1)
        {
            Inshop.SetActive(true);
            Outshop.SetActive(false);
        }
    }

    void Update()
    {
       
    }

    public void GoInShop()
    {
        BlackScreen.SetActive(true);
        StartCoroutine(entertime());
    }

    public void GoOutShop()
    {
        BlackScreen.SetActive(true);
        StartCoroutine(exittime());
    }

    IEnumerator entertime()
    {
        Outshop.GetComponent<AudioSource>().Play();
        ExitButton.SetActive(false);
        EnterButton.SetActive(false);
        yield return new WaitForSeconds(3);
        // The move happens only after the three-second wait, while BlackScreen still covers the
        // view.
        Player.transform.position = InshopPostion.transform.position;
        Player.transform.rotation = InshopPostion.transform.rotation;
        BlackScreen.SetActive(false);
        StopCoroutine(entertime());
        playerinshop = 1;
        // Saving the flag lets Start and the trigger handlers restore the right side after a
        // reload.
        PlayerPrefs.SetInt("playerinshop", playerinshop);
        Inshop.SetActive(true);
        Outshop.SetActive(false);
    }

    IEnumerator exittime()
    {
        Inshop.GetComponent<AudioSource>().Play();
        ExitButton.SetActive(false);
        EnterButton.SetActive(false);
        yield return new WaitForSeconds(3);
        Player.transform.position = OutshopPostion.transform.position;
        Player.transform.rotation = OutshopPostion.transform.rotation;
        BlackScreen.SetActive(false);
        StopCoroutine(exittime());
        playerinshop = 0;
        PlayerPrefs.SetInt("playerinshop", playerinshop);
        Outshop.SetActive(true);
        Inshop.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        // Reads the saved flag rather than the field, so the prompt matches the stored side.
        playerinshop = PlayerPrefs.GetInt("playerinshop");
        if (other.tag == "Player" && playerinshop == 0)
        {
            EnterButton.SetActive(true);
        }
        else if (other.tag == "Player" && playerinshop == 1)
        {
            ExitButton.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        playerinshop = PlayerPrefs.GetInt("playerinshop");
        if (other.tag == "Player")
        {
            ExitButton.SetActive(false);
            EnterButton.SetActive(false);

        }
    }
}
