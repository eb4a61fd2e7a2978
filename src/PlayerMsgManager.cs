/*
 * Shows short timed messages to the player on a shared panel and plays the eating reaction.
 * ateapple and spiderdead enable the PlayerMessages image and the MsgText text, set the text and
 * raise a flag. Update clears each raised flag and restarts its hide coroutine. After 7 seconds
 * for the apple or 4 seconds for the spider, that coroutine disables the image and empties the
 * text. ateapple also passes health and food to other components on the player, plays the first
 * sound clip and starts the eating animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerMsgManager : MonoBehaviour
{
	public Text MsgText;
	public GameObject PlayerMessages;

	public bool gotmsg;
	public bool gotmsgspyderdead;
	
	private Animator anim;                          
	private int EatfoodBool;            
	private bool Eatfood;
	private GameObject Player;
	
	public AudioClip[] playersounds;


	void Start()
	{
		Player = GameObject.Find("Player");
		
		anim = Player.GetComponent<Animator>();
		EatfoodBool = Animator.StringToHash("Eating");
	}
		// Update is called once per frame
		void Update ()
	{
			// A shown message starts one hide timer and clears its flag; a newer message restarts
			// the timer, so each message shows for its full time.
			if (gotmsg == true)
			{
					gotmsg = false;
					StopCoroutine("Delaymsg");
					StartCoroutine("Delaymsg");
			}
			if (gotmsgspyderdead == true)
			{
					gotmsgspyderdead = false;
					StopCoroutine("Delaymsg1");
					StartCoroutine("Delaymsg1");
			}

		}

	void FixedUpdate()
	{
		anim.SetBool(EatfoodBool, Eatfood);
	}

	public void ateapple()
	{
			GameObject.Find("PlayerMessages").GetComponent<Image>().enabled = true;
			GameObject.Find("MsgText").GetComponent<Text>().enabled = true;


			MsgText.text = ("Eaten Apple  Food+15 Health+5");
			gotmsg = true;
			GameObject.FindWithTag("Player").GetComponent<PlayerHealth1>().Addhealthsmallfood(5);
			GameObject.FindWithTag("Player").GetComponent<PlayerVitalsExample>().eatapple(15);
		// FixedUpdate writes Eatfood into this same parameter on every physics step, so the true
		// set here holds only until the next step.
		anim.SetBool(EatfoodBool, true);
		anim.Play("Elvin_Eating", -1, 0f);
		// The playersounds array must hold at least one clip, because index 0 is read here.
		GetComponent<AudioSource>().clip = playersounds[0];
		GetComponent<AudioSource>().Play();

	}


	IEnumerator Delaymsg()
	{
		yield return new WaitForSeconds(7f);
			GameObject.Find("PlayerMessages").GetComponent<Image>().enabled = false;
			GameObject.Find("MsgText").GetComponent<Text>().text = string.Empty;
			gotmsg = false;
		
		

	}
	/// <summary>
	/// Both timers hide the same panel. If an apple message is shown after a spider message, the
	/// spider's shorter timer can end first and hide the apple message.
	/// </summary>
	IEnumerator Delaymsg1()
	{
		yield return new WaitForSeconds(4f);
			GameObject.Find("PlayerMessages").GetComponent<Image>().enabled = false;
			GameObject.Find("MsgText").GetComponent<Text>().text = string.Empty;
			gotmsgspyderdead = false;



	}
	public void spiderdead()
	{
			GameObject.Find("PlayerMessages").GetComponent<Image>().enabled = true;
			GameObject.Find("MsgText").GetComponent<Text>().enabled = true;


			MsgText.text = ("Spider Killed Exp+10");
			gotmsgspyderdead = true;
	


	}
}
