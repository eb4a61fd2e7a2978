/*
 * Pauses the game while the airdrop info panel is shown: showairdropinfo and hideairdropinfo set
 * GamePaused and toggle the panel, and Update applies that flag to Time.timeScale every frame.
 */
using UnityEngine;

public class AirdropInfoMsg : MonoBehaviour {

    public GameObject UniStormMobilePrefab_C_Basic;

    public GameObject Airdropinfo;
    public GameObject AirdropHelperMsg;
    public bool GamePaused;

	// Use this for initialization
	void Start () {
  
	}
	
	// Update is called once per frame
	void Update () {
        if (GamePaused)
        {
            // A timeScale of 0 halts scaled time and physics, while Update itself keeps running so
            // the flag can still be cleared.
            Time.timeScale = 0;

        }
        if (!GamePaused)
        {
            Time.timeScale = 1;

        }
    }


        public void showairdropinfo()
    {
        GamePaused = true;
        Airdropinfo.SetActive(true);
    }

    public void hideairdropinfo()
    {
        GamePaused = false;
        Airdropinfo.SetActive(false);
    }
}
