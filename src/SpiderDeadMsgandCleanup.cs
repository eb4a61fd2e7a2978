using UnityEngine;

/// <summary>
/// Announces a dead spider on creation and removes this object 30 seconds later.
/// </summary>
public class SpiderDeadMsgandCleanup : MonoBehaviour
{
	public GameObject EnemySpiderEasyDead;

	public float destroyTimer;

		private GameObject MiniMapCircle;

	// Use this for initialization
	void Start ()
	{

			MiniMapCircle = GameObject.Find("MiniMapCircle");

			// Needs an object named "MiniMapCircle" that has PlayerMsgManager, or this line throws
			// at spawn.
			MiniMapCircle.GetComponent<PlayerMsgManager>().spiderdead();





	}
	
	// Update is called once per frame
	void Update ()
	{

		destroyTimer += Time.deltaTime;
		if (destroyTimer >= 30f)
				{
						Destroy(gameObject);
				}
	}
}
