/*
 * Saves the boat's position and Euler rotation as six PlayerPrefs floats, and at start writes them
 * back onto this object's transform when the menu flag is 1.
 */
using UnityEngine;

public class SaveLoadBoat : MonoBehaviour
{
    public int isgameloadedfrommenu;

    public float BoatX;
	public float BoatY;
	public float BoatZ;
    public float rBoatX;
    public float rBoatY;
    public float rBoatZ;

	public GameObject Boat;

    void Start()
    {
        isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");

        // Only the value 1 loads; a missing key reads as 0, so a fresh game keeps the scene
        // placement.
        if (isgameloadedfrommenu == 1)
        {
            LoadPlayer();
        }
    }

	public void SavePlayer ()
	{
		PlayerPrefs.SetFloat("BoatX", Boat.transform.position.x);
		PlayerPrefs.SetFloat("BoatY", Boat.transform.position.y);
		PlayerPrefs.SetFloat("BoatZ", Boat.transform.position.z);

        PlayerPrefs.SetFloat("rBoatX", Boat.transform.eulerAngles.x);
        PlayerPrefs.SetFloat("rBoatY", Boat.transform.eulerAngles.y);
        PlayerPrefs.SetFloat("rBoatZ", Boat.transform.eulerAngles.z);
    }

	public void LoadPlayer ()
	{
		// Missing keys read as 0, so with no save this lands at the origin with no rotation.
		transform.position = new Vector3(PlayerPrefs.GetFloat("BoatX"), PlayerPrefs.GetFloat("BoatY"), PlayerPrefs.GetFloat("BoatZ"));
        transform.rotation = Quaternion.Euler(PlayerPrefs.GetFloat("rBoatX"), PlayerPrefs.GetFloat("rBoatY"), PlayerPrefs.GetFloat("rBoatZ"));
    }
}
