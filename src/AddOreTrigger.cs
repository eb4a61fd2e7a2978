/*
 * Trigger that feeds ore into a furnace: metal or sulfur ore entering it adds one unit of that ore
 * to the Furnace on SmeltFurnace.
 */
using UnityEngine;

public class AddOreTrigger : MonoBehaviour {

	private GameObject bin;
	public GameObject SmeltFurnace;

	// Use this for initialization
	void Start () {
	
	}


	public void addoretofurnace()
	{
		SmeltFurnace.GetComponent<Furnace> ().addMetalOre (1);

	}

	public void addsulfuroretofurnace()
	{

		SmeltFurnace.GetComponent<Furnace> ().addSulfurOre (1);

	}


	/// <summary>
	/// The two tags are checked separately. After the ore is credited, the object is handed to its
	/// PassToBin component.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.tag == "metalore") {
			addoretofurnace ();
			other.GetComponent<PassToBin> ().SendToBin ();
		}
		if (other.tag == "sulfurore") {
			addsulfuroretofurnace ();
			other.GetComponent<PassToBin> ().SendToBin ();
		}
	}

}
