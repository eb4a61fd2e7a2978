/*
 * On start, writes 1 under the PlayerPrefs key Monster1.
 */
using UnityEngine;

public class CaveMonster1 : MonoBehaviour
{

    public int Monster1;
	void Start ()
	{
		Monster1 = 1;
		PlayerPrefs.SetInt("Monster1", Monster1);
	}
}
