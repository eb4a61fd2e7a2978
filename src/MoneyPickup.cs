using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gives 500 money on the Player's first entry. This object stays active and only Cash is hidden,
/// so insideTrigger keeps a later entry from paying again.
/// </summary>
public class MoneyPickup : MonoBehaviour {
    public AudioClip Moneypickup;

    public GameObject Wallet;
    public GameObject Cash; // cash prefab 1

    private bool insideTrigger;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !insideTrigger)
        {
            insideTrigger = true;

            AudioSource.PlayClipAtPoint(Moneypickup, transform.position);
            Wallet.GetComponent<playerMoney>().addMoney(500);
            Cash.SetActive(false);
        }
    }
}
