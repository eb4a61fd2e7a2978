using UnityEngine;
using vp_Input = ControlFreak2.CF2Input;
using MadGoat_SSA;

/// <summary>
/// Respawns foliage: when LongLeaf is destroyed it activates LeafSpawn and retires PassToAnimalBin.
/// </summary>
public class LeafGrow : MonoBehaviour
{

    public GameObject PassToAnimalBin;
    GameObject Folage;
    public GameObject LongLeaf;
    public GameObject LeafSpawn;
    GameObject DeadAnimals;
    // Use this for initialization
    void Start()
    {
        Folage = GameObject.Find("Folage");
        DeadAnimals = GameObject.FindWithTag("DeadAnimals");
        PassToAnimalBin.transform.parent = Folage.transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's null check is also true for a destroyed object, so this fires once LongLeaf has
        // been destroyed.
        if (LongLeaf == null)
        {
            spwannewleaf();
        }
    }

    public void spwannewleaf()
    {
        // This stays true after a respawn, so these steps repeat every frame.
        LeafSpawn.transform.parent = Folage.transform;
        LeafSpawn.SetActive(true);
        
        // Passes current leaf object to the dead animals bin
        PassToAnimalBin.transform.parent = DeadAnimals.transform;
        PassToAnimalBin.SetActive(false);
    }
}
