using UnityEngine;
using ChartboostSDK;

public class RewardCoinsVideoChartboost : MonoBehaviour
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
	void Update()
	{
		// The reward is handed out here in Update, on the frame after the callback sets the flag,
		// and the flag is cleared first so one video pays once.
		if (playerwatchedad == 1) {
			playerwatchedad = 0;
			GiveReward();
		}
	}

	#region Chartboost Methods

	void OnEnable()
	{
		// This handler is added each time the object is enabled and removed each time it is
		// disabled.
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
		Coins = PlayerPrefs.GetInt(COINS,Coins);
		// A watched video pays 500 coins into the shared balance.
		Coins+=500;
		PlayerPrefs.SetInt(COINS,Coins);
		Coins = PlayerPrefs.GetInt(COINS,Coins);
		CashSound.GetComponent<AudioSource>().Play();

	}
}
