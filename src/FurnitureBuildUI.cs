/*
 * Shows build-mode help for the EbsPlacement in the scene: the selected prefab's name, the
 * placement mode, a resource-cost line, a matching item image and control hints. Awake looks the
 * placement up once and draws. LetsUpdate, which UISelectionMenu sends after a pick, retries the
 * lookup or redraws, and updatemenu shows image 0 and then redraws. The cost and image are chosen
 * by matching the label text just written rather than by the prefab itself.
 */
using EasyBuildSystem.Scripts.Internal;
using UnityEngine;
using UnityEngine.UI;

public class FurnitureBuildUI : MonoBehaviour
{

    [Header("UI Controls Settings")]
    public Text TextControlSelectedPrefab;
    public Text Resources;
    /// <summary>
    /// Index order matters: entries 0 to 11 are the images for the twelve prefab names matched in
    /// UpdateControls, in that order.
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
    /// Optional; when it is unset, the two mode hint labels keep whatever text they already had.
    /// </summary>
    public EbsFirstPersonPlacement thescript;



    private EbsPlacement Placement;

    private void Awake()
    {
        // The two updates below read Placement straight away, so without an EbsPlacement nothing
        // is drawn until LetsUpdate finds it.
        Placement = FindObjectOfType<EbsPlacement>();
        if (Placement == null)
        {
            return;
        }

        UpdateControls();
        UpdateInformations();
    }

    /// <summary>
    /// On the call that finds the placement, it returns without drawing, so the labels first update
    /// on the next call.
    /// </summary>
    public void LetsUpdate()
    {
        if (Placement == null)
        {
            Placement = FindObjectOfType<EbsPlacement>();

            return;
        }

        UpdateControls();
        UpdateInformations();
    }

    private void UpdateControls()
    {
        // With no selected prefab, the label is hidden but keeps its last text, so the matches
        // below still act on the previous name.
        if (Placement.CurrentPrefab != null)
        {
            TextControlSelectedPrefab.gameObject.SetActive(true);

            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        }
        else
        {
            TextControlSelectedPrefab.gameObject.SetActive(false);
        }

        // Cost and image are chosen from the label text, so a prefab's name must equal one of
        // these names exactly. For a prefab named Chair, the label reads Selected Prefab : Chair,
        // the cost becomes 10 x Wood Plank and only image 2 stays active.
        if (TextControlSelectedPrefab.text == "Selected Prefab : Storage Crate")
        {
            Resources.text = "20 x Wood Planks";
            // Each pass hides one image and shows the chosen one again, so after the loop only the
            // chosen image is active.
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[0].SetActive(true);
            }
        }

        if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Bed")
        {
            Resources.text = "20 x Cloth , 20 x Wood Plank";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[1].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Chair")
        {
            Resources.text = "10 x Wood Plank";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[2].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Table")
        {
            Resources.text = "20 x Wood Plank";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[3].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Bookcase")
        {
            Resources.text = "20 x Wood Plank";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[4].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Pailing")
        {
            Resources.text = "5 x Wood Plank";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[5].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Rug")
        {
            Resources.text = "10 x Cloth";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[6].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Carpet")
        {
            Resources.text = "10 x Cloth";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[7].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Fire Place")
        {
            Resources.text = "5 x Rocks , 2 x Wood Plank";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[8].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Torch Stand")
        {
            Resources.text = "10 x Metal";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[9].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Candle")
        {
            Resources.text = "1 x Animal Fat , 1 x Cloth";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[10].SetActive(true);
            }
        }
        if (TextControlSelectedPrefab.text == "Selected Prefab : Ceiling Light")
        {
            Resources.text = "5 x Metal";
            foreach (GameObject BuildItemsImage in BuildItemsImages)
            {
                BuildItemsImage.SetActive(false);
                BuildItemsImages[11].SetActive(true);
            }
        }


        // The mode line is rewritten on every call, even when no prefab name matched.
        TextControlMode.text = "Placement Mode : " + Placement.CurrentMode;
    }
    public void updatemenu()
    {
        // Image 0 is shown first; if the label names another prefab, the loop turns it off again,
        // and otherwise it stays on.
        BuildItemsImages[0].SetActive(true);
        UpdateControls();
        UpdateInformations();
    }

    private void UpdateInformations()
    {
        // The switch and lock hints are fixed text; validate and cancel show the placement's
        // configured keys.
        TextInformationSwitchPrefab.text = "Switch Prefab : Mouse Wheel Up/Down";
        TextInformationValidatePrefab.text = "Validate Action : " + Placement.ValidateActionKey;
        TextInformationCancelPrefab.text = "Cancel Action : " + Placement.CancelActionKey;
        TextInformationLockScreen.text = "Lock/Unlock Screen : Right Click / Escape";
        if (thescript != null)
        {
            TextInformationActivePlacementMode.text = "Active Placement Mode : " + thescript.PlacementModeActionKey;
            TextInformationActiveDestructionMode.text = "Active Destruction Mode : " + thescript.DestructionModeActionKey;
        }
    }
}
