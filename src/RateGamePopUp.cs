/*
 * Counts app starts in PlayerPrefs and shows the rate panel on the 3rd, 6th, 10th and 15th start;
 * its buttons hide it or open the store page.
 */
using UnityEngine;

public class RateGamePopUp : MonoBehaviour {

	void Start () {
		timesplayed = PlayerPrefs.GetInt ("timesplayed");
		timesplayed+=1;
		PlayerPrefs.SetInt ("timesplayed", timesplayed);
		timesplayed = PlayerPrefs.GetInt ("timesplayed");
		CheckTimesPlayed ();
	}

	public void closeRate(){//atached to no thanks
		RateGame.SetActive(false);
	}

	public void rate() {//atached to yes lets rate the game
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft");
	}
	public int timesplayed;
	public GameObject RateGame;

	/// <summary>
	/// Exact counts only, so starts after 15 never show it.
	/// </summary>
	public void CheckTimesPlayed(){
		if (timesplayed == 3) {
			RateGame.SetActive(true);
		}
		if (timesplayed == 6) {
			RateGame.SetActive(true);
		}
		if (timesplayed == 10) {
			RateGame.SetActive(true);
		}
		if (timesplayed == 15) {
			RateGame.SetActive(true);
		}
	}

}
