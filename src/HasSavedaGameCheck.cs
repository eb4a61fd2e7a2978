/*
 * Tracks whether a saved game exists through the PlayerPrefs key "savedagame" and sends the player
 * to the LoadingScreen scene, either to continue or to start over. Start reads the flag, saved
 * stores 1, reset deletes the stored save keys, and loadgame sets "isgameloadedfrommenu" only when
 * the cached flag is 1.
 */
using UnityEngine;
using ObraNor;



public class HasSavedaGameCheck : MonoBehaviour {

    public int savedagame;
    public int isgameloadedfrommenu;
    public float TruckX;
    public float TruckY;
    public float TruckZ;
    public float rTruckX;
    public float rTruckY;
    public float rTruckZ;
    public float PlayerX;
    public float PlayerY;
    public float PlayerZ;
    public float rPlayerX;
    public float rPlayerY;
    public float rPlayerZ;
    public float ffood;
    public float water;
    public float wwarmth;
    public float ddryness;
    public float stamina;



    // Use this for initialization
    void Start() {
        // GetInt returns 0 for a missing key, so a fresh install or a reset reads as no save.
        savedagame = PlayerPrefs.GetInt("savedagame");

    }

	public void saved()
	{
		savedagame = 1;
		PlayerPrefs.SetInt("savedagame", savedagame);

		savedagame = PlayerPrefs.GetInt("savedagame");

        
    }

	public void reset()
	{
		PlayerPrefs.DeleteKey("savedagame");
		
		PlayerPrefs.DeleteKey("isgameloadedfrommenu");
		PlayerPrefs.DeleteKey("TruckX");
		PlayerPrefs.DeleteKey("TruckY");
		PlayerPrefs.DeleteKey("TruckZ");

        PlayerPrefs.DeleteKey("rTruckX");
        PlayerPrefs.DeleteKey("rTruckY");
        PlayerPrefs.DeleteKey("rTruckZ");

        PlayerPrefs.DeleteKey("AdvancedPlayerMobileX");
		PlayerPrefs.DeleteKey("AdvancedPlayerMobileY");
		PlayerPrefs.DeleteKey("AdvancedPlayerMobileZ");

        PlayerPrefs.DeleteKey("ffood");
		PlayerPrefs.DeleteKey("water");
		PlayerPrefs.DeleteKey("ddryness");
		PlayerPrefs.DeleteKey("stamina");

		PlayerPrefs.DeleteKey ("HoursPast");

		//Reset vp Time Manager and vp Timer Manager
		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1;

		//Restart Scene
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScreen");
	}

    public void loadgame()
    {
        //Load Game
        if (savedagame == 1)
        {
            isgameloadedfrommenu = 1;
            PlayerPrefs.SetInt("isgameloadedfrommenu", isgameloadedfrommenu);
        }
        // Done here as in reset, so the next scene starts with no pending vp_Timer callbacks and a
        // time scale of 1.
        vp_Timer.CancelAll();
        vp_TimeUtility.TimeScale = 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScreen");
    }
}
