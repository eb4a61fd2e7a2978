using UnityEngine;

/// <summary>
/// Holds time at zero until strtgame is called.
/// </summary>
public class GameStart : MonoBehaviour {


	public GameObject startgame;
	public bool GamePaused;
	// Use this for initialization
	void Start () {
	GamePaused = true;
	;}
	
	// Update is called once per frame
	void Update () {
		if (GamePaused == true) {
			// Set every frame, so other scripts' timeScale changes are overwritten.
			Time.timeScale = 0;
				} 
		if (GamePaused == false) {
			Time.timeScale = 1;
				}
	}
	public void strtgame(){
	GamePaused = false;
	startgame.SetActive (false);
	}
}
