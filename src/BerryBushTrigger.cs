using UnityEngine;
using System.Collections;

/// <summary>
/// After ten berries are eaten the bush is hidden and eating is disabled; it returns after 300
/// seconds.
/// </summary>
public class BerryBushTrigger : MonoBehaviour
{
	private bool insideTrigger;
    public GameObject EatBerryBush;
    public GameObject BerryBushes;
    public int BerrysAte;

    IEnumerator AtenoughBerry()
    {
        // 300 seconds is five minutes before the counter resets and the bushes reappear.
        yield return new WaitForSeconds(300);
        BerrysAte = 0;
        BerryBushes.SetActive(true);
        StopCoroutine(AtenoughBerry());
    }

    void Start ()
	{
	}

    void Update()
    {
        // The bushes are hidden while the timer runs, so one timer starts for ten berries.
        if (BerrysAte >= 10 && BerryBushes.activeSelf)
        {
            EatBerryBush.GetComponent<EatBerryTrigger>().insideTrigger = false;
            EatBerryBush.GetComponent<EatBerryTrigger>().enabled = false;
            EatBerryBush.GetComponent<BoxCollider>().enabled = false;
            BerryBushes.SetActive(false);

            StartCoroutine(AtenoughBerry());
        }
    }

    /// <summary>
    /// Entering the trigger turns eating back on, but not while the bushes are hidden.
    /// </summary>
    void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Player")
		{
            insideTrigger = true;
            EatBerryBush.GetComponent<EatBerryTrigger>().enabled = BerryBushes.activeSelf;
            EatBerryBush.GetComponent<BoxCollider>().enabled = BerryBushes.activeSelf;
        }
	}
	void OnTriggerExit (Collider other)
	{
		if(other.tag == "Player")
		{
            insideTrigger = false;
            EatBerryBush.GetComponent<EatBerryTrigger>().enabled = false;
            EatBerryBush.GetComponent<BoxCollider>().enabled = false;
        }
	}
}
