/*
 * Each frame, Update calls fix, which copies setrot's world rotation onto Stair so both stay
 * aligned.
 */
using UnityEngine;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts;

public class SetDefaultRotation : MonoBehaviour {
    public GameObject Stair;
    public GameObject setrot;

    void Start() {

    }

    void Update() {

        fix();
    }

    public void fix() {
        Stair.transform.rotation = setrot.transform.rotation;
    }
}
