/*
 * On start, writes 1 under the PlayerPrefs key Monster2.
 */
using UnityEngine;

public class CaveMonster2 : MonoBehaviour
{

    public int Monster2;
	void Start ()
	{
		Monster2 = 1;
		PlayerPrefs.SetInt("Monster2", Monster2);
	}
}
