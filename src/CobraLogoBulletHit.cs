/*
 * Plays a bullet-hit sequence on a logo screen. From Start, every 0.3 seconds one more of nine
 * hole images is switched on and the shot sound plays again, so all nine show after about 2.7
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CobraLogoBulletHit : MonoBehaviour {

	public GameObject bullethole1;
	public GameObject bullethole2;
	public GameObject bullethole3;
	public GameObject bullethole4;
	public GameObject bullethole5;
	public GameObject bullethole6;
	public GameObject bullethole7;
	public GameObject bullethole8;
	public GameObject bullethole9;
	public GameObject BulletSound;


	// Use this for initialization
	void Start () 
	{
		StartCoroutine(bulletshoot()); 
	}

	/// <summary>
	/// Each WaitForSeconds runs on scaled time, so a timeScale of 0 halts the sequence between
	/// shots. Holes appear in fixed order 1 to 9 and stay on; nothing here turns them off again.
	/// </summary>
	public IEnumerator bulletshoot()
	{
		yield return new WaitForSeconds(0.3f); 
		bullethole1.GetComponent<Image>().enabled= true;
		// The same AudioSource is reused, so each Play restarts its clip rather than layering a
		// second copy.
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole2.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole3.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole4.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole5.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole6.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole7.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole8.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		bullethole9.GetComponent<Image>().enabled= true;
		BulletSound.GetComponent<AudioSource>().Play();
	}
}
