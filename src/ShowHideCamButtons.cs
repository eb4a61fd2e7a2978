/*
 * Toggles camera UI. showbuttons reveals screenbtns and swaps opencb for closecb. hidebuttons
 * reverses that and also hides shoticon, which showbuttons never turns back on.
 */
using UnityEngine;

public class ShowHideCamButtons : MonoBehaviour {

	public GameObject shoticon;
	public GameObject opencb;
	public GameObject closecb;
	public GameObject screenbtns;

	// Use this for initialization
	void Start () 
	{
	
	}

	public void showbuttons()
	{

		screenbtns.SetActive(true);
		closecb.SetActive(true);
		opencb.SetActive(false);
	}
	public void hidebuttons()
	{
	
		opencb.SetActive(true);
		closecb.SetActive(false);
		shoticon.SetActive(false);
		screenbtns.SetActive(false);
	}
}
