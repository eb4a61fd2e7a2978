/*
 * Grants 500 coins after a rewarded video shown by a separately spawned RewardVideoSpawn object.
 * Openpanel shows the panel and instantiates spwnreward, and ShowRewardVideo finds that object by
 * its NewReward tag and shows the ad. The spawner reports a finished ad only by setting the
 * PlayerPrefs key finishAd to 1. Update polls that key every frame, resets it to 0 and calls
 * rewardcoin.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardCoinsVideo : MonoBehaviour
{
    public int Coins;

    public Text CoinsText;

    public int finishAd;

    public GameObject CashSound;



    public GameObject spwnreward; //the object that spawns the reward


    GameObject Findreward; //object to find the newereward object and disabled it, when panel is closed while it loads

    public GameObject Rewardpanel;

    public GameObject ShowCoinsPanel;


    public const string COINS = "PLAYER_COINS";


    void Start()
    {
       
        // The inspector value of Coins is only the fallback, used when PLAYER_COINS has never been
        // saved.
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();
    }


    // Update is called once per frame
    void Update()
    {
        finishAd = PlayerPrefs.GetInt("finishAd");
        if (finishAd == 1)
        {
            finishAd = 0;
            PlayerPrefs.SetInt("finishAd", finishAd);
            rewardcoin();
        }
        else
        {


        }
    }

    public void Openpanel()
    {

        Rewardpanel.SetActive(true);

        Instantiate(spwnreward);
    }

    public void Closepanel()
    {
        Findreward = GameObject.FindWithTag("NewReward");
        if (Findreward != null)
        {
            Findreward.GetComponent<RewardVideoSpawn>().disable();
        }


        

        Rewardpanel.SetActive(false);


    }

    public void ShowRewardVideo()
    {

        Findreward = GameObject.FindWithTag("NewReward");
        Findreward.GetComponent<RewardVideoSpawn>().ShowRewardBasedAd();
    }

    public void rewardcoin()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        // Example: a saved 1200 becomes 1700, is written back, and is shown in the label.
        Coins += 500;

        PlayerPrefs.SetInt(COINS, Coins);

        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        CashSound.GetComponent<AudioSource>().Play();

        ShowCoinsPanel.SetActive(true);
        Closepanel();

    }
   
}
