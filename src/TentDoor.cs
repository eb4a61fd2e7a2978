/*
 * Opens or closes a tent's zip door by copying a marker object's world rotation onto it and
 * playing the door's AudioSource; BasicInteraction reads open to choose which of the two to call.
 */
using UnityEngine;

public class TentDoor : MonoBehaviour
{
    #region Variables

     public GameObject TentZipDoor;
    public GameObject DoorOpenPos;
    public GameObject DoorClosedPos;
    public bool open;

    [Header("Interaction Settings")]
    public float InteractionDistance = 3f;
    public KeyCode InteractionKey = KeyCode.E;

    #endregion Variables

    #region Unity Functions
    private void Start()
    {
    }

    public void openzip()
    {
        TentZipDoor.transform.rotation = DoorOpenPos.transform.rotation;

        // TentZipDoor must carry an AudioSource.
        TentZipDoor.GetComponent<AudioSource>().Play();
        open = true;
    }
    public void closezip()
    {
        TentZipDoor.transform.rotation = DoorClosedPos.transform.rotation;

        TentZipDoor.GetComponent<AudioSource>().Play();
        open = false;
    }



    #endregion Unity Functions

}
