/*
 * Shows the build panel for the stone, brick, concrete and metal pieces. It reads the prefab
 * currently chosen in the scene's EbsPlacement and writes its name into a label. That label text
 * then picks a resource cost and one picture from BuildItemsImages. Awake draws the panel once if
 * a placement component already exists, and LetsUpdate and updatemenu redraw it when other code or
 * UI events call them. The only state is the cached Placement reference plus the UI objects' own
 * text and active flags; both update methods read that reference, so it must be found first.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyBuildSystem.Scripts.Internal;

/// <summary>
/// This component has no Update of its own, so the panel changes only when Awake, LetsUpdate or
/// updatemenu is called and shows the state as of the last call.
/// </summary>
public class StoneBuildUi : MonoBehaviour {
    [Header("UI Controls Settings")]
    public Text TextControlSelectedPrefab;
    /// <summary>
    /// Label for the cost of the selected piece; it keeps its previous text when the selected name
    /// matches none of the known pieces.
    /// </summary>
    public Text Resources;
    /// <summary>
    /// One picture per piece, in the same order as the name checks in UpdateControls: index 0 is
    /// Stone Foundation and index 32 is Metal Door. Selecting a piece with index N therefore needs
    /// at least N+1 entries in the array.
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
    /// Optional source of the placement and destruction key names; when it is unassigned those two
    /// labels are left as they were.
    /// </summary>
    public EbsFirstPersonPlacement thescript;

    /// <summary>
    /// Cached from the scene by FindObjectOfType; UpdateControls and UpdateInformations read it
    /// without a null check, so they must only run after it has been found.
    /// </summary>
    EbsPlacement Placement;

    /// <summary>
    /// Awake looks up the placement component and fills the panel once. If no EbsPlacement exists
    /// yet, nothing is drawn until LetsUpdate finds it.
    /// </summary>
    void Awake() {
        Placement = FindObjectOfType<EbsPlacement>();
        if(Placement == null) {
            return;
        }

        UpdateControls();
        UpdateInformations();
    }

    /// <summary>
    /// Public refresh entry point. While Placement is still null, the call only searches for it and
    /// returns, so drawing happens no earlier than the next call: the first call after the
    /// component appears finds it, and the second call draws the panel.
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
    /// Matches the label text, not the prefab object, against a fixed list of names; each match
    /// sets the cost and shows exactly one picture. The checks are separate ifs, but because the
    /// label holds a single name, at most one of them can match.
    /// </summary>
    void UpdateControls() {
        if(Placement.CurrentPrefab != null) {
            TextControlSelectedPrefab.gameObject.SetActive(true);
            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        } else {
            // The label is hidden but its text is not cleared, so the name checks below still
            // match the last selected piece and keep its cost and picture on screen.
            TextControlSelectedPrefab.gameObject.SetActive(false);
        }


        // Checking UI Stuffs.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Stone Foundation") {
            // Example: with CurrentPrefab named Stone Foundation the label reads Selected Prefab :
            // Stone Foundation, so this branch sets the cost to five rocks and shows picture 0.
            Resources.text = "5 x Rocks";
            // Each pass turns the current picture off and then turns the target back on. When the
            // loop reaches the target itself, it is switched off and immediately on again, so
            // after the loop only the target picture is active. An empty array skips the loop and
            // shows nothing.
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[0].SetActive(true);
            }
        }

        // Every branch below repeats this pattern: a cost text, then a picture index one higher
        // than the branch before it.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Stone Pillar") {
            Resources.text = "2 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[1].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Stone Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[2].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Stone DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[3].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Stone Floor") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[4].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Stone Window") {
            Resources.text = "2 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[5].SetActive(true);
            }
        }

        // A prefab whose name differs from these strings, even by case or spacing, matches no
        // branch and leaves the cost text and pictures as they were.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Brick1 DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[6].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[7].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[8].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[9].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[10].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Brick2 DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[11].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Round Stone DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[12].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Round Stone Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[13].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Round Stone Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[14].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[15].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[16].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 DoorWay" ) {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[17].SetActive(true);
            }

        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[18].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[19].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 DoorWay" ) {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[20].SetActive(true);
            }

        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[21].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Window" ) {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[22].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[23].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[24].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[25].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[26].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 DoorWay") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[27].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Window") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[28].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Wall") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[29].SetActive(true);
            }
        }

        // Concrete Foundation uses the same five-rock cost text as Stone Foundation but its own
        // picture, index 30.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Concrete Foundation") {
            Resources.text = "5 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[30].SetActive(true);
            }
        }

        if(TextControlSelectedPrefab.text == "Selected Prefab : Concrete Floor") {
            Resources.text = "3 x Rocks";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[31].SetActive(true);
            }
        }

        // The only entry in this panel that shows a metal cost rather than rocks; it is the last
        // check and uses the highest index, 32.
        if(TextControlSelectedPrefab.text == "Selected Prefab : Metal Door") {
            Resources.text = "10 x Metal";
            foreach(GameObject obj in BuildItemsImages) {
                obj.SetActive(false);
                BuildItemsImages[32].SetActive(true);
            }
        }

        // Runs after the name checks whether or not one matched, so the mode label is refreshed on
        // every call, including when the prefab label is hidden.
        TextControlMode.text = "Placement Mode : " + Placement.CurrentMode;
    }


    /// <summary>
    /// Turns picture 0 on first. When the label matches a known piece, UpdateControls then hides
    /// picture 0 again unless that piece is Stone Foundation. When nothing matches, picture 0 stays
    /// on next to whatever was already shown. Like UpdateControls, this needs Placement to be found
    /// already and BuildItemsImages to be non-empty.
    /// </summary>
    public void updatemenu() {
        BuildItemsImages[0].SetActive(true);
        UpdateControls();
        UpdateInformations();
    }

    /// <summary>
    /// Rewrites the help labels: two lines are fixed text, and the validate and cancel lines show
    /// the key values held by Placement, turned into text by string concatenation.
    /// </summary>
    void UpdateInformations() {
        TextInformationSwitchPrefab.text = "Switch Prefab : Mouse Wheel Up/Down";
        TextInformationValidatePrefab.text = "Validate Action : " + Placement.ValidateActionKey;
        TextInformationCancelPrefab.text = "Cancel Action : " + Placement.CancelActionKey;
        TextInformationLockScreen.text = "Lock/Unlock Screen : Right Click / Escape";

        // Without thescript, the placement and destruction mode lines keep whatever text they
        // already had.
        if(thescript != null) {
            TextInformationActivePlacementMode.text = "Active Placement Mode : " + thescript.PlacementModeActionKey;
            TextInformationActiveDestructionMode.text = "Active Destruction Mode : " + thescript.DestructionModeActionKey;
        }
    }
}
