/*
 * SendToBin moves BinIt under the object tagged "DeadAnimals" and deactivates it. Start must find
 * that parent first.
 */
using UnityEngine;

public class PassToBin : MonoBehaviour {
    private GameObject DeadAnimals;
    public GameObject BinIt;

	// Use this for initialization
	void Start () {
        DeadAnimals = GameObject.FindWithTag("DeadAnimals");
    }

    public void SendToBin()
    {
        BinIt.transform.parent = DeadAnimals.transform;
        BinIt.SetActive(false);
    }
}
