/*
 * Saves and restores this object's position through three PlayerPrefs floats, and can wipe all
 * saved keys while moving AdvancedPlayerMobile to the pose of playerpos.
 */
using UnityEngine;

public class SavePlayer : MonoBehaviour
{
	public GameObject AdvancedPlayerMobile;

    public GameObject playerpos;

    public float xplayer;
    public float yplayer;
    public float zplayer;

	public void SavePosition ()
	{
		PlayerPrefs.SetFloat("AdvancedPlayerMobileX", transform.position.x);
		PlayerPrefs.SetFloat("AdvancedPlayerMobileY", transform.position.y);
		PlayerPrefs.SetFloat("AdvancedPlayerMobileZ", transform.position.z);
	}

	public void LoadPosition ()
	{

		float x = PlayerPrefs.GetFloat("AdvancedPlayerMobileX");
        float y = PlayerPrefs.GetFloat("AdvancedPlayerMobileY");
        float z = PlayerPrefs.GetFloat("AdvancedPlayerMobileZ");

        // Unsaved keys read as 0, so loading without a save moves to the origin.
        transform.position = new Vector3 (x, y, z);

    }

    public void deletesave ()
    {
        // Clears every PlayerPrefs key, including those written by the other save scripts.
        PlayerPrefs.DeleteAll();

        AdvancedPlayerMobile.transform.position = playerpos.transform.position;
        AdvancedPlayerMobile.transform.rotation = playerpos.transform.rotation;
    }
}
