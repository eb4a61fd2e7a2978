/*
 * Shop-screen version of the spawned-loader reward flow. Openpanel shows Rewardpanel and
 * instantiates spwnreward, and ShowRewardVideo finds that object by the NewReward tag and shows
 * its ad. Update polls the PlayerPrefs key finishAd every frame; on reading 1 it writes 0 back and
 * calls rewardcoin. That adds and saves 500 coins, plays the cash sound, shows ShowCoinsPanel,
 * refreshes Money's Shopping coins and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardVideoPlayerShop : MonoBehaviour
{
    public int Coins;

    public Text CoinsText;

    public int finishAd;

    public GameObject CashSound;

    public GameObject Money;


    public GameObject spwnreward; //the object that spawns the reward


    GameObject Findreward; //object to find the newereward object and disabled it, when panel is closed while it loads

    public GameObject Rewardpanel;

    public GameObject ShowCoinsPanel;


    public const string COINS = "PLAYER_COINS";


    void Start()
    {
       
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
        // This is null when the loader has already destroyed itself after a reward; otherwise the
        // still-pending loader is destroyed along with the closed panel.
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
        // Needs a NewReward object to exist, so Openpanel must have run first.
        Findreward.GetComponent<RewardVideoSpawn>().ShowRewardBasedAd();
    }

    public void rewardcoin()
    {
        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        // Example: a saved 250 becomes 750 after one finished ad.
        Coins += 500;

        PlayerPrefs.SetInt(COINS, Coins);

        Coins = PlayerPrefs.GetInt(COINS, Coins);
        CoinsText.text = Coins.ToString();

        CashSound.GetComponent<AudioSource>().Play();
      
        ShowCoinsPanel.SetActive(true);

        Money.GetComponent<Shopping>().CheckCoins();
        Closepanel();

    }
}
