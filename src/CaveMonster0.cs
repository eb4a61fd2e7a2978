/*
 * On start, writes 1 under the PlayerPrefs key Monster0.
 */
using UnityEngine;

public class CaveMonster0 : MonoBehaviour
{

    public int Monster0;
	void Start ()
	{
		Monster0 = 1;
		PlayerPrefs.SetInt("Monster0", Monster0);
	}
}
