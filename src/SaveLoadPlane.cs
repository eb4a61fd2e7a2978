/*
 * Saves the plane's position and Euler rotation as six PlayerPrefs floats, and at start writes
 * them back onto this object's transform when isgameloadedfrommenu is 1.
 */
using UnityEngine;

public class SaveLoadPlane : MonoBehaviour
{
    public int isgameloadedfrommenu;

    public float PlaneX;
	public float PlaneY;
	public float PlaneZ;
    public float rPlaneX;
    public float rPlaneY;
    public float rPlaneZ;

    public GameObject Plane;

    void Start()
    {
        isgameloadedfrommenu = PlayerPrefs.GetInt("isgameloadedfrommenu");

        // Any other value, including 0 from a missing key, skips loading and leaves the scene
        // placement.
        if (isgameloadedfrommenu == 1)
        {
            LoadPlayer();
        }
    }

    public void SavePlayer ()
	{
		PlayerPrefs.SetFloat("PlaneX", Plane.transform.position.x);
		PlayerPrefs.SetFloat("PlaneY", Plane.transform.position.y);
		PlayerPrefs.SetFloat("PlaneZ", Plane.transform.position.z);

        // eulerAngles gives degrees in 0 to 360, the form Quaternion.Euler reads back in
        // LoadPlayer.
        PlayerPrefs.SetFloat("rPlaneX", Plane.transform.eulerAngles.x);
        PlayerPrefs.SetFloat("rPlaneY", Plane.transform.eulerAngles.y);
        PlayerPrefs.SetFloat("rPlaneZ", Plane.transform.eulerAngles.z);
    }

	public void LoadPlayer ()
	{
		transform.position = new Vector3(PlayerPrefs.GetFloat("PlaneX"), PlayerPrefs.GetFloat("PlaneY"), PlayerPrefs.GetFloat("PlaneZ"));
        transform.rotation = Quaternion.Euler(PlayerPrefs.GetFloat("rPlaneX"), PlayerPrefs.GetFloat("rPlaneY"), PlayerPrefs.GetFloat("rPlaneZ"));
    }
}
