/*
 * Pause state lives in GamePaused, and Update turns it into Time.timeScale 0 or 1 every frame.
 * Pause and LoadSceneData freeze the game and swap the in-game UI for a menu canvas, and UnPause
 * reverses both. Start reads PlayerPrefs flags: an ads flag of 0 shows ads, and a saved-game flag
 * of 1 opens the load-data canvas at once. Before changing scenes, the scene-loading methods clear
 * the pause and the audio mute.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PauseGame : MonoBehaviour
{

    public GameObject startgame;
    public GameObject pause;
    public GameObject GameCanvas;
    /// <summary>
    /// Found by tag in Start; Pause calls a component on it, so the scene needs an object with that
    /// tag.
    /// </summary>
    GameObject DeadAnimals;
    public GameObject LoadSceneDataCanvas;
    public GameObject PauseMenuCanvas;
    public GameObject[] stufftodisable;
    public GameObject HasSaved;
	/// <summary>
	/// Update writes Time.timeScale from this flag every frame, so any direct change to
	/// Time.timeScale elsewhere is overwritten on the next frame.
	/// </summary>
	public bool GamePaused;

    public int isgameloadedfrommenu;
    public int savedagame;
    public GameObject player;

    public int isShowAds;


    public void Start()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the branch that
        // shows ads.
        isShowAds = PlayerPrefs.GetInt("isShowAds");

        if (isShowAds == 1)
        {

        }

        else if(isShowAds == 0)
        {

            AppAdvisory.Ads.AdsManager.instance.ShowBanner();
            AppAdvisory.Ads.AdsManager.instance.ShowInterstitial();

        }

        DeadAnimals = GameObject.FindWithTag("DeadAnimals");
        savedagame = PlayerPrefs.GetInt("savedagame");

        // A value of 1 makes the scene open paused on the load-data canvas; any other value gives
        // the player control at once.
        if (savedagame == 1)
        {
            strtgame();
        }
        else
        {
            player.GetComponent<CharacterController>().enabled = true;
        }


    }


    void Update()
    {

		if (GamePaused == true) {
			Time.timeScale = 0;
		}
		if (GamePaused == false) {
			Time.timeScale = 1;
		}

    }

    public void strtgame()
    {
        if(savedagame == 1)
        {
            LoadSceneData();
        }
    }

    public void loadSavedGame()
    {

        // The flag is kept in PlayerPrefs so the scene loaded next can read it.
        if (HasSaved.GetComponent<HasSavedaGameCheck>().savedagame == 1)
        {
            isgameloadedfrommenu = 1;
            PlayerPrefs.SetInt("isgameloadedfrommenu", isgameloadedfrommenu);
        }

		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
        AudioListener.pause = false;
        SceneManager.LoadScene("LoadingScreen");

    }

    public void loadMainMenu()
    {

		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
        AudioListener.pause = false;
        SceneManager.LoadScene("1_MainScene");

    }

    public void soundon()
    {

		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;

        AudioListener.pause = false;


    }

    public void loadGameLevel1()
    {

        // Clears every key, including savedagame and isShowAds, so both read as 0 afterwards and
        // ads show again.
        PlayerPrefs.DeleteAll();
		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
        AudioListener.pause = false;
        SceneManager.LoadScene("HuntingForrest");

    }
 
    public void Pause()
    {

		GamePaused = true;

        // Read again here because the stored value may have changed since Start.
        isShowAds =  PlayerPrefs.GetInt("isShowAds");

        if (isShowAds == 1)
        {

        }

        else if (isShowAds == 0)
        {

            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);

        }


        DeadAnimals.GetComponent<TransformEx>().Clear();
        AudioListener.pause = true;

        player.GetComponent<vp_SimpleHUD>().enabled = false;       
        pause.SetActive(false);
        PauseMenuCanvas.SetActive(true);
        // UnPause reactivates every entry in this array.
        foreach (GameObject cs in stufftodisable)
        {
            cs.SetActive(false);
        }

    }

    public void LoadSceneData()
    {
		// Unlike Pause, this does not mute audio or disable the HUD.
		GamePaused = true;
        pause.SetActive(false);
        LoadSceneDataCanvas.SetActive(true);
        foreach (GameObject cs in stufftodisable)
        {
            cs.SetActive(false);
        }
    }

    public void UnPause()
    {
		GamePaused = false;

        // This uses the value last read by Start or Pause.
        if (isShowAds == 1)
        {

        }

        else if (isShowAds == 0)
        {

           
        }

        AudioListener.pause = false;
        pause.SetActive(true);
        PauseMenuCanvas.SetActive(false);
        // Both canvases are hidden, so UnPause closes whichever menu was open.
        LoadSceneDataCanvas.SetActive(false);
        player.GetComponent<vp_SimpleHUD>().enabled = true;
        foreach (GameObject cs in stufftodisable)
        {
            cs.SetActive(true);
        }


    }

}
