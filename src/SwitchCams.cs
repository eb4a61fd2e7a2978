/*
 * Each G press, read through ControlFreak2, advances Switch and moves the camera onto the matching
 * preset view's position and rotation.
 */
using ControlFreak2;
using UnityEngine;

public class SwitchCams : MonoBehaviour
{
    public GameObject Cam;
	public GameObject View1;
	public GameObject View2;
	public GameObject View3;
	public int Switch = 1;
    void Start()
    {
        
    }

    void Update()
    {
        if (CF2Input.GetKeyDown(KeyCode.G))
        {
			Switch = Switch + 1;
			switchcams();
        }
    }


		public void switchcams()
    {
		if (Switch == 2){
        Cam.transform.position = View1.transform.position;
        Cam.transform.rotation = View1.transform.rotation;
		}
		if (Switch == 3){
		Cam.transform.position = View2.transform.position;
        Cam.transform.rotation = View2.transform.rotation;
		}
		if (Switch == 4){
		Cam.transform.position = View3.transform.position;
        Cam.transform.rotation = View3.transform.rotation;
		// After the third view the counter drops to 1, so the next press yields 2 and the cycle
		// restarts at View1.
		Switch = 1;
		}
    }
}
