using UnityEngine;

public class SaveLoadTruck : MonoBehaviour
{
    public int isgameloadedfrommenu;

    public float TruckX;
	public float TruckY;
	public float TruckZ;
    public float rTruckX;
    public float rTruckY;
    public float rTruckZ;

	public GameObject Truck;

    /// <summary>
    /// Reads the menu flag on every start; only the value 1 restores the saved truck pose, and any
    /// other value leaves the scene placement.
    /// </summary>
    void Start()
    {
        isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");

        if (isgameloadedfrommenu == 1)
        {
            LoadPlayer();
        }
    }

	public void SavePlayer ()
	{
		// Position is read from the Truck object, and the values are written back in LoadPlayer
		// onto this component's own transform.
		PlayerPrefs.SetFloat("TruckX", Truck.transform.position.x);
		PlayerPrefs.SetFloat("TruckY", Truck.transform.position.y);
		PlayerPrefs.SetFloat("TruckZ", Truck.transform.position.z);

        PlayerPrefs.SetFloat("rTruckX", Truck.transform.eulerAngles.x);
        PlayerPrefs.SetFloat("rTruckY", Truck.transform.eulerAngles.y);
        PlayerPrefs.SetFloat("rTruckZ", Truck.transform.eulerAngles.z);
    }

	public void LoadPlayer ()
	{
		// Missing keys read as 0, so loading before any save puts this at the origin with no
		// rotation.
		transform.position = new Vector3(PlayerPrefs.GetFloat("TruckX"), PlayerPrefs.GetFloat("TruckY"), PlayerPrefs.GetFloat("TruckZ"));
        transform.rotation = Quaternion.Euler(PlayerPrefs.GetFloat("rTruckX"), PlayerPrefs.GetFloat("rTruckY"), PlayerPrefs.GetFloat("rTruckZ"));
    }
}
