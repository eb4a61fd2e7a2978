/*
 * Each frame casts a ray from the centre of the main camera's view along this object's forward
 * axis and acts on whatever component the hit collider carries. Item names, loot, treasure crates
 * and tent doors are checked without a mask; campfires, doors and flaps are checked on the Layers
 * mask. On a release of InteractionKey through ControlFreak2 input, the matching object's action
 * is called. Tent doors switch the on-screen hand image on, and campfires, doors and flaps set
 * IsOver, which OnGUI reads to draw a prompt.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
public class BasicInteraction : MonoBehaviour
{
    #region Variables

    [Header("Interaction Settings")]
    public float InteractionDistance = 3f;

    public float InteractionWaterDistance = 2f;
    public KeyCode InteractionKey = KeyCode.E;
    public GUIStyle Font;
    public LayerMask Layers;

    /// <summary>
    /// Set in Update and read in OnGUI; it stays true only while the layered ray hits a campfire,
    /// door or flap.
    /// </summary>
    private bool IsOver;

    #endregion Variables

    #region Unity Functions

    private Image hand;

    private Text msgTextInteract;

    /// <summary>
    /// Both objects are found by name, so they must exist in the scene when Start runs, or
    /// GetComponent is called on null and throws.
    /// </summary>
    private void Start()
    {

        hand = GameObject.Find("Hand").GetComponent<Image>();
        msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<Text>();
    }

    private void OnGUI()
    {
        if (IsOver)
        {
            // The label is 300 by 40 pixels, centred horizontally and 40 pixels below screen
            // centre; on a 1920 by 1080 screen its corner is at 810, 580.
            GUI.Label(new Rect((Screen.width / 2) - 150, (Screen.height / 2) + 40, 300, 40), "Press Hand Button to interacted.", Font);
        }
    }

    private void Update()
    {
        // The origin is the view centre 0.1 units in front of the camera, but the direction is
        // this transform's forward, so the two should point the same way. Each check below casts
        // again with this same ray.
        Ray Ray = new Ray(Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0.1f)), transform.forward);
        RaycastHit Hit;

        if (Physics.Raycast(Ray, out Hit, InteractionDistance))
        {
            if (Hit.collider.GetComponent<GetItemName>() != null)
            {
               Hit.collider.GetComponent<GetItemName>().ShowName();

            }
            else if (Hit.collider.GetComponent<GetItemName>() == null)
            {
                msgTextInteract.text = string.Empty;
            }
            else if (Hit.collider == null)
            {
                msgTextInteract.text = string.Empty;
            }
        }
        else
        {
            msgTextInteract.text = string.Empty;
        }

        if (Physics.Raycast(Ray, out Hit, InteractionDistance))
        {
            if (Hit.collider.GetComponent<SearchLoot>() != null)
            {
                if (CF2Input.GetKeyUp(InteractionKey))
                    Hit.collider.GetComponent<SearchLoot>().SearchAndTakeLoot();
            }
             
        }
        if (Physics.Raycast(Ray, out Hit, InteractionDistance))
        {
            if (Hit.collider.GetComponent<TreasureItem>() != null)
            {
                if (CF2Input.GetKeyUp(InteractionKey))
                    Hit.collider.GetComponent<TreasureItem>().OpenCrate();
            }
            
        }


        // Everything from here to the end runs only when this unmasked cast hits something; with
        // no hit, the else at the bottom hides the hand and clears IsOver.
        if (Physics.Raycast(Ray, out Hit, InteractionDistance))
        {
            if (Hit.collider.GetComponent<TentDoor>() != null)
            {
                hand.GetComponent<Image>().enabled = true;

                if (CF2Input.GetKeyUp(InteractionKey))
                {
                    // The door's open flag picks the action, so each key release flips it between
                    // open and closed.
                    if (Hit.collider.GetComponent<TentDoor>().open == false)
                        Hit.collider.GetComponent<TentDoor>().openzip();
                    else
                        Hit.collider.GetComponent<TentDoor>().closezip();
                }
            }
            else
            {
                hand.GetComponent<Image>().enabled = false;
            }

            if (Physics.Raycast(Ray, out Hit, InteractionDistance))
            {
                if (Hit.collider.GetComponent<TentDoor>() != null)
                {
                    hand.GetComponent<Image>().enabled = true;
                }
                else
                {
                    hand.GetComponent<Image>().enabled = false;
                }
            }

            // Only this cast uses Layers, so campfires, doors and flaps on other layers are
            // ignored. The checks are ordered, so an object with both a campfire and a door
            // component is treated only as a campfire.
            if (Physics.Raycast(Ray, out Hit, InteractionDistance, Layers))
            {
                if (Hit.collider.GetComponent <SimpleCampfire>())
                {
                    IsOver = true;

                    if (CF2Input.GetKeyUp(InteractionKey))
                    {
                        Hit.collider.GetComponent<SimpleCampfire>().Interaction();
                    }
                }


                else if (Hit.collider.GetComponent<DoorScript>())
                {
                    IsOver = true;

                    if (CF2Input.GetKeyUp(InteractionKey))
                    {
                        Hit.collider.GetComponent<DoorScript>().Interaction();
                    }
                }

                else if (Hit.collider.GetComponent<FlapScript>())
                {
                    IsOver = true;

                    if (CF2Input.GetKeyUp(InteractionKey))
                    {
                        Hit.collider.GetComponent<FlapScript>().Interaction();
                    }
                }
                else
                {
                    IsOver = false;
                }
            }
            else
            {
                IsOver = false;
            }
        }
        else
        {
            hand.GetComponent<Image>().enabled = false;
            IsOver = false;
        }
    }

    #endregion Unity Functions
}
