/*
 * Polls the disablechute PlayerPrefs flag every frame. Once parachutetrigger stores 1, this shows
 * locationhelper, hides the parachute, resets the flag and turns off the checkdrop on Heavybox.
 */
using UnityEngine;

public class checkdrop : MonoBehaviour {

    public GameObject Heavybox;
    public GameObject Parachute;
    public GameObject locationhelper;
    public int disablechute;

    // Use this for initialization
    void Start () {
	
	}

    void turnoff()
    {
        // Writing 0 back means a later read will not trigger this again.
        disablechute = 0;
        PlayerPrefs.SetInt("disablechute", disablechute);
        Heavybox.GetComponent<checkdrop>().enabled = false;
    }
	// Update is called once per frame
	void Update () {
	// PlayerPrefs.GetInt returns 0 for a missing key, so nothing happens until the flag is
	// written.
	disablechute = PlayerPrefs.GetInt("disablechute");
    if (disablechute == 1)
        {
            locationhelper.SetActive(true);
            Parachute.SetActive(false);
            turnoff();
        }
    }
}
