using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shows ItemName in the shared interact text on entry and replaces it with noname after 5 seconds
/// or on exit.
/// </summary>
public class GetItemName : MonoBehaviour
{

	Text msgText;
	public string ItemName = string.Empty;
	public string noname = string.Empty;
	bool IsActive;
	// Use this for initialization
	void Start () {
		msgText = GameObject.Find("MsgTextInteract").GetComponent<Text>();

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") 
		{

			msgText.text = ItemName;
			// Each entry starts a timer, which leaving stops, so it cannot wipe a name shown by a
			// later entry.
			StartCoroutine(wipe());

		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player") {

			msgText.text = noname;
			StopAllCoroutines();

		}
	}

	IEnumerator wipe()
	{
		yield return new WaitForSeconds (5f);
		wipemsg ();
		StopCoroutine (wipe ());
	}

	public void ShowName()
	{
		msgText.text = ItemName;
	}

	public void wipemsg()
	{
		msgText.text = noname;
	}
}
