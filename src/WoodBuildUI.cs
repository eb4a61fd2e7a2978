/*
 * Shows the build panel for log, plank and wooden base pieces. It reads the prefab selected in the
 * scene's EbsPlacement and writes its name into a label. That text is compared with a fixed list
 * of names to set a cost and show one picture from BuildItemsImages. Awake draws the panel once
 * when a placement component already exists, and LetsUpdate and updatemenu redraw it later.
 * UpdateControls and UpdateInformations are public here, so outside code can call them directly,
 * but both read the cached Placement and need it to be found first.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;


/// <summary>
/// This component has no per-frame logic, so what it shows reflects the last call into it.
/// </summary>
public class WoodBuildUI : MonoBehaviour {
    [Header("UI Controls Settings")]
    public Text TextControlSelectedPrefab;
    public Text Resources;
    /// <summary>
    /// Indices 0 to 22 follow the order of the checks in UpdateControls, from Log Wall to Wooden
    /// Ladder; selecting a piece with index N needs at least N+1 entries.
    /// </summary>
    public GameObject[] BuildItemsImages;

    public Text TextControlMode;

    [Header("UI Informations Settings")]
    public Text TextInformationSwitchPrefab;
    public Text TextInformationValidatePrefab;
    public Text TextInformationCancelPrefab;
    public Text TextInformationLockScreen;
    public Text TextInformationActivePlacementMode;
    public Text TextInformationActiveDestructionMode;
    public Text TextInformationAdvancedSelectionMenu;
    /// <summary>
    /// When this is left unassigned, the placement and destruction mode labels are not written.
    /// </summary>
    public EbsFirstPersonPlacement thescript;

    /// <summary>
    /// Found once by FindObjectOfType and reused. If the placement object is later destroyed,
    /// Unity's overloaded null comparison makes LetsUpdate search for it again.
    /// </summary>
    EbsPlacement Placement;

    void Awake() {
        Placement = FindObjectOfType<EbsPlacement>();
        if(Placement == null) {
            return;
        }

        UpdateControls();
        UpdateInformations();
    }

    /// <summary>
    /// A call made while Placement is null only performs the lookup. For example, the first call
    /// after the placement object appears stores it, and the second call fills the panel.
    /// </summary>
    public void LetsUpdate() {
        if(Placement == null) {
            Placement = FindObjectOfType<EbsPlacement>();
            return;
        }

        UpdateControls();
        UpdateInformations();
    }
    
    /// <summary>
    /// Callers must make sure Placement is set, since it is read here with no null check for both
    /// the prefab name and the mode text.
    /// </summary>
    public void UpdateControls() {
        if(Placement.CurrentPrefab != null) {
            TextControlSelectedPrefab.gameObject.SetActive(true);
            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        } else {
            // The label is only hidden, not cleared, so the last piece's label text still drives
            // the checks below.
            TextControlSelectedPrefab.gameObject.SetActive(false);
        }

        // Checking UI Stuffs.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Log Wall") {
            // Example: a prefab named Log Wall gives the label Selected Prefab : Log Wall, so this
            // branch sets the cost to five logs and leaves only picture 0 active.
            Resources.text = "5 x Wood Logs";
            // Each picture is turned off in turn while the target is turned back on at every step.
            // When the loop reaches the target itself, it goes off and straight back on, so it is
            // the only picture left active.
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[0].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Log Pillar") {
            Resources.text = "1 x Wood Log";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[1].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Log DoorWay") {
            Resources.text = "3 x Wood Logs";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[2].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Log Foundation") {
            Resources.text = "5 x Wood Logs";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[3].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Log Window") {
            Resources.text = "3 x Wood Logs";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[4].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Log Floor Roof") {
            Resources.text = "4 x Wood Logs";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[5].SetActive(true);
            }
        }

        // Wood entries start at index 6. Names must match the prefab names exactly, including case
        // and spacing, or no branch runs and the previous cost and picture stay.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Foundation") {
            Resources.text = "5 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[6].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Pillar") {
            Resources.text = "1 x Wood Log";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[7].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Wall") {
            Resources.text = "3 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[8].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Window") {
            Resources.text = "2 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[9].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood DoorWay") {
            Resources.text = "3 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[10].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Door") {
            Resources.text = "2 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[11].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Stair") {
            Resources.text = "10 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[12].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Wood Floor") {
            Resources.text = "3 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[13].SetActive(true);
            }
        }

        // The Fine Wood1 and Fine Wood2 variants have separate entries and pictures even though
        // their cost texts are the same.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Foundation") {
            Resources.text = "5 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[14].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Foundation") {
            Resources.text = "5 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[15].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Floor") {
            Resources.text = "3 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[16].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Floor") {
            Resources.text = "3 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[17].SetActive(true);
            }
        }

        // Base pieces list two resources in one string; the text is only displayed and is not
        // parsed.
        if(TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWall") {
            Resources.text = "5 x Wood Logs , 5 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[18].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWallPillar") {
            Resources.text = "1 x Wood Log , 1 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[19].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseGate") {
            Resources.text = "12 x Wood Log , 2 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[20].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Log Foundation Stairs") {
            Resources.text = "5 x Wood Logs";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[21].SetActive(true);
            }
        }

        // Wooden Ladder is the last check, so index 22 is the highest picture this panel uses.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Wooden Ladder") {
            Resources.text = "10 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[22].SetActive(true);
            }
        }


        // Written after all the checks, whether or not a name matched.
        TextControlMode.text = "Placement Mode : " + Placement.CurrentMode;
    }

    /// <summary>
    /// Turns picture 0 on before redrawing. If the label then matches another piece, picture 0 is
    /// hidden again; if nothing matches, it stays on alongside any picture already active.
    /// </summary>
    public void updatemenu(){
        BuildItemsImages[0].SetActive(true);
        UpdateControls();
        UpdateInformations();
    }

    /// <summary>
    /// Help labels: two are fixed text, and the validate and cancel lines show Placement's key
    /// values converted to text.
    /// </summary>
    public void UpdateInformations() {
        TextInformationSwitchPrefab.text = "Switch Prefab : Mouse Wheel Up/Down";
        TextInformationValidatePrefab.text = "Validate Action : " + Placement.ValidateActionKey;
        TextInformationCancelPrefab.text = "Cancel Action : " + Placement.CancelActionKey;
        TextInformationLockScreen.text = "Lock/Unlock Screen : Right Click / Escape";

        if(thescript != null) {
            TextInformationActivePlacementMode.text = "Active Placement Mode : " + thescript.PlacementModeActionKey;
            TextInformationActiveDestructionMode.text = "Active Destruction Mode : " + thescript.DestructionModeActionKey;
        }
    }
}
