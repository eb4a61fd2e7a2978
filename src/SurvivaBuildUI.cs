/*
 * Shows the build panel for survival items such as the campfire, beds, traps, furnace, workbench
 * and raft, working the same way as the other build panels. The name of the prefab selected in
 * EbsPlacement goes into a label, and that text picks a cost and one picture from
 * BuildItemsImages. Awake draws once if a placement component exists, and LetsUpdate or updatemenu
 * redraw on request. Unlike the stone and wood panels, UpdateInformations also fills the advanced
 * selection menu line from UISelectionMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;


public class SurvivaBuildUI : MonoBehaviour {
    [Header("UI Controls Settings")]
    public Text TextControlSelectedPrefab;
    public Text Resources;
    /// <summary>
    /// Indices 0 to 8 follow the order of the name checks below; selecting a piece with index N
    /// needs at least N+1 entries.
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
    public EbsFirstPersonPlacement thescript;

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
    /// While Placement is null, this call only looks it up and returns, so drawing happens on the
    /// following call.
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
    /// Needs Placement to be set. When the prefab is null, the hidden label keeps its old text, so
    /// the previous piece's cost and picture remain.
    /// </summary>
    void UpdateControls() {
        if(Placement.CurrentPrefab != null) {
            TextControlSelectedPrefab.gameObject.SetActive(true);
            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        } else {
            TextControlSelectedPrefab.gameObject.SetActive(false);
        }


        // Checking UI Stuffs.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Campfire") {
            Resources.text = "2 x Wood Logs";
            // Turns every picture off in turn and re-enables index 0 on each pass, so index 0 ends
            // up on even though the loop switches it off when it reaches it.
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[0].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : LongLeafBed") {
            Resources.text = "6 x Long Leaf";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[1].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Sleeping Bag") {
            Resources.text = "10 x Cloth";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[2].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Tent & Sleeping Bag") {
            Resources.text = "20 x Cloth";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[3].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : AnimalTrap") {
            // AnimalTrap and FishTrap share the same cost text but show different pictures, 4 and
            // 5.
            Resources.text = "10 x Wood Planks, 1 x Cloth";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[4].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : FishTrap") {
            Resources.text = "10 x Wood Planks, 1 x Cloth";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[5].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Furnace") {
            Resources.text = "20 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[6].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : WorkBench") {
            Resources.text = "20 x Wood Plank";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[7].SetActive(true);
            }
        }

        // Raft is the last checked piece and uses the highest index, 8.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Raft") {
            Resources.text = "5 x Wood Log, 5 x Wood Planks, 5 x Cloth";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[8].SetActive(true);
            }
        }

        TextControlMode.text = "Placement Mode : " + Placement.CurrentMode;
    }

    /// <summary>
    /// Enables picture 0 before redrawing; a matched piece other than Campfire then hides it again.
    /// </summary>
    public void updatemenu(){
        BuildItemsImages[0].SetActive(true);
        UpdateControls();
        UpdateInformations();
    }

    void UpdateInformations() {
        TextInformationSwitchPrefab.text = "Switch Prefab : Mouse Wheel Up/Down";
        TextInformationValidatePrefab.text = "Validate Action : " + Placement.ValidateActionKey;
        TextInformationCancelPrefab.text = "Cancel Action : " + Placement.CancelActionKey;
        TextInformationLockScreen.text = "Lock/Unlock Screen : Right Click / Escape";

        if(thescript != null) {
            TextInformationActivePlacementMode.text = "Active Placement Mode : " + thescript.PlacementModeActionKey;
            TextInformationActiveDestructionMode.text = "Active Destruction Mode : " + thescript.DestructionModeActionKey;
        }

        // The advanced selection line is written only when a UISelectionMenu instance exists;
        // otherwise it keeps its earlier text.
        if(UISelectionMenu.Instance != null) {
            TextInformationAdvancedSelectionMenu.text = "Advanced Selection Menu : " + UISelectionMenu.Instance.TriggerKey;
        }
    }
}
