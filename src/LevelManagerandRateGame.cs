/*
 * Holds the menu buttons for scene loading, new-game confirmation, external store pages, resetting
 * saved data and quitting. Each scene loader calls vp_Timer.CancelAll and sets
 * vp_TimeUtility.TimeScale to 1 before it loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManagerandRateGame: MonoBehaviour {

    public int isgameloadedfrommenu;
    public int hasSavedAGame;
   
    public GameObject PanelStart;
    public GameObject HasSaved;
    

    public GameObject[] stufftodisable;

    // Use this for initialization
    void Start () {
        
    }

    public void loadStatsMenu()
    {
        vp_Timer.CancelAll();
        vp_TimeUtility.TimeScale = 1.0f;
        // Loads by offset from the current build index, so from scene 3 it opens scene 5. This
        // depends on the build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);


    }

    public void loadMainMenu()
    {
        vp_Timer.CancelAll();
        vp_TimeUtility.TimeScale = 1.0f;
        SceneManager.LoadScene("MainMenu");
    }

    public void loadGameLevel1()
    {
        // Clears every PlayerPrefs key, including "HasBackpack", so the new game reads 0 and gets
        // the starter kit again.
        PlayerPrefs.DeleteAll();
        
        // Only the field is set here. After DeleteAll, the stored key reads 0 anyway.
        isgameloadedfrommenu = 0;

        vp_Timer.CancelAll();
        vp_TimeUtility.TimeScale = 1.0f;
        SceneManager.LoadScene("HuntingForrest");
        
    }

    public void loadSavedGame()
    {
        // When no save exists, the stored flag is left as it was, but the scene still loads.
        if (HasSaved.GetComponent<HasSavedaGameCheck>().savedagame == 1)
        {
            isgameloadedfrommenu = 1;

            PlayerPrefs.SetInt("isgameloadedfrommenu", isgameloadedfrommenu);
        }
        vp_Timer.CancelAll();
        vp_TimeUtility.TimeScale = 1.0f;
        SceneManager.LoadScene("1_MainScene");
    }

    public void RateGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }

    public void NewGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft2");
    }

    /// <summary>
    /// Hides the listed objects and shows the confirmation panel. CancelGame reverses both.
    /// </summary>
    public void NewGameWarning()
    {
        foreach (GameObject stuff in stufftodisable)
        {
            stuff.SetActive(false);
        }

        PanelStart.SetActive(true);

    }

    public void CancelGame()
    {
        foreach (GameObject stuff in stufftodisable)
        {
            stuff.SetActive(true);
        }

        PanelStart.SetActive(false);

    }


    public void reset()
    {
        PlayerPrefs.DeleteAll();
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
