using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gives 500 money on every entry by the Player. This object stays active and only Cash is hidden,
/// so entering again pays again.
/// </summary>
public class MoneyPickup : MonoBehaviour {
    public AudioClip Moneypickup;

    public GameObject Wallet;
    public GameObject Cash; // cash prefab 1

    private bool insideTrigger;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;

            AudioSource.PlayClipAtPoint(Moneypickup, transform.position);
            Wallet.GetComponent<playerMoney>().addMoney(500);
            Cash.SetActive(false);
        }
    }
}
