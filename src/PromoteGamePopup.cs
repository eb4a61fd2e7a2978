/*
 * Counts launches in PlayerPrefs and shows the PromoteGame popup on launches 2, 5, 9 and 14;
 * closeRate hides it and rate opens a store page.
 */
using UnityEngine;

public class PromoteGamePopup : MonoBehaviour
{
    public int timesplayedpromote;
    public GameObject PromoteGame;
    // Start is called before the first frame update
    
    
        void Start()
    {
        // An absent key reads as 0, so the first launch stores 1.
        timesplayedpromote = PlayerPrefs.GetInt("timesplayedpromote");
        timesplayedpromote++;
        PlayerPrefs.SetInt("timesplayedpromote", timesplayedpromote);
        timesplayedpromote = PlayerPrefs.GetInt("timesplayedpromote");
        CheckTimesPlayed();
    }

    public void closeRate()
    {
        PromoteGame.SetActive(false);
    }

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft2");
    }

    public void CheckTimesPlayed()
    {
        // Any other count leaves the popup's active state as it was, so after 14 it is never shown
        // by this check.
        if(timesplayedpromote == 2)
        {
            PromoteGame.SetActive(true);
        }
        else if(timesplayedpromote == 5)
        {
            PromoteGame.SetActive(true);
        }
        else if(timesplayedpromote == 9)
        {
            PromoteGame.SetActive(true);
        }
        else if(timesplayedpromote == 14)
        {
            PromoteGame.SetActive(true);
        }
    }
}
