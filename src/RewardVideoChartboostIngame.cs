using UnityEngine;
using ChartboostSDK;

public class RewardVideoChartboostIngame : MonoBehaviour
{//attached to Interact Canvas

	private bool finishAd;
	private bool adShown;
	public GameObject CashSound;

	void Start()
	{
		ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);

	}

	//for when the player has cliked the watch ad button and delivers the reward.
	public int playerwatchedad;

	//coins from shop
	public int Coins;
	public const string COINS = "PLAYER_COINS";
	public GameObject Shop;
	void Update()
	{
		// The flag is cleared before GiveReward so a completed video pays only once.
		if (playerwatchedad == 1) {
			playerwatchedad = 0;
			GiveReward();

		}
	}

	#region Chartboost Methods

	void OnEnable()
	{
		// The handler is added on every enable and removed on every disable.
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
	}

	void OnDisable()
	{
		ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
	}


	public void ShowRewardBasedAd()//show ad on chartboost.showinterstitial in inspector;
	{
		adShown = true;
		ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);

	}

	//gives reward
	public void didCompleteRewardedVideo(CBLocation location, int reward) {
		Debug.Log("Completed video with reward: " + reward);
		// Only a video this script showed pays: the other reward scripts get the same event.
		if (adShown) {
			adShown = false;
			playerwatchedad = 1;
		}
	}


	#endregion

	//gives reward
	public void GiveReward()
	{
		// Pays 500 coins into the shared saved balance, then refreshes the shop coin display.
		Coins = PlayerPrefs.GetInt(COINS,Coins);
		Coins+=500;
		PlayerPrefs.SetInt(COINS,Coins);
		Coins = PlayerPrefs.GetInt(COINS,Coins);
		CashSound.GetComponent<AudioSource>().Play();
		//updates coins on buy screen
		Shop.GetComponent<Shopping>().CheckCoins();

	}
}
