    /*
     * Every frame, once Armature has no parent, this moves PassToAnimalBin under the
     * "DeadAnimals"-tagged object and deactivates it.
     */
    using UnityEngine;

    public class GrabFish : MonoBehaviour {

        public GameObject Armature;
        GameObject DeadAnimals;

        public GameObject PassToAnimalBin;

        // Use this for initialization
        void Start () {
			// The lookup runs once at start, so the tagged object must already exist then.
			DeadAnimals = GameObject.FindWithTag ("DeadAnimals");

        }
	
	    // Update is called once per frame
	    void Update () 
        {
            if (Armature.transform.parent == null)
            {
            PassToAnimalBin.transform.parent=DeadAnimals.transform;
            PassToAnimalBin.SetActive(false);

            
            }
        }

    }
