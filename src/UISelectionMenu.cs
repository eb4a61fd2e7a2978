/*
 * Builds a placement-piece menu from EbsManager's prefabs and the configured Items, and TriggerKey
 * toggles it open and closed. Start creates one Entry clone for each item whose prefab Id matches,
 * wiring its button to OnHandleClick. Opening the panel frees the cursor, and closing it locks and
 * hides the cursor. Instance holds the last menu to run Awake.
 */
using UnityEngine;
using ControlFreak2;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;

public class UISelectionMenu : MonoBehaviour
{
    public static UISelectionMenu Instance;

    public GameObject Entry;
    public GameObject Panel;
    public Transform Content;
    public UISelectionMenuItem[] Items;
    public KeyCode TriggerKey = KeyCode.I;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        Panel.SetActive(false);

        EbsPrefab[] Prefabs = EbsManager.Instance.GetAllPrefabs();

        // Entries follow the manager's prefab order, and items that share an Id each get their own
        // entry.
        for (int i = 0; i < Prefabs.Length; i++)
        {
            EbsPrefab Prefab = Prefabs[i];

            foreach (UISelectionMenuItem Item in Items)
            {
                // A null item, or one with no prefab, ends Start at once, so no later entries are
                // built.
                if (Item == null)
                {
                    return;
                }

                if (Item.Prefab == null)
                {
                    return;
                }

                if (Item.Prefab.Id == Prefab.Id)
                {
                    GameObject clone = Instantiate(Entry, Content, false);


                    clone.GetComponent<UISelectionMenuSlot>().SetUI(Item);

                    // Prefab is declared inside the loop, so each listener captures its own piece.
                    clone.GetComponent<UISelectionMenuSlot>().Handle.onClick.AddListener(() => { OnHandleClick(Prefab); });
                }
            }


        }

    }

    void Update()
    {
        if (CF2Input.GetKeyUp(TriggerKey))
        {
            if (!Panel.activeSelf)
            {
                OpenPanel();
            }
            else
            {
                ClosePanel();
            }
        }
    }

    /// <summary>
    /// The clicked piece becomes the one to place, the open set's panel shows it, and the menu closes.
    /// </summary>
    private void OnHandleClick(EbsPrefab prefab)
    {
        EbsPlacement placement = FindObjectOfType<EbsPlacement>();

        if (placement != null)
        {
            // The first-person placement selects the piece at its arrow index every frame, so its
            // arrow steps round the collection until the clicked piece is the selected one.
            EbsFirstPersonPlacement firstPerson = placement as EbsFirstPersonPlacement;

            if (firstPerson != null)
            {
                // The loop is bounded by the collection size, so for a piece the arrow never
                // reaches it stops after one full round.
                for (int i = 0; i < EbsManager.Instance.Collection.Prefabs.Count && firstPerson.CurrentPrefab != prefab; i++)
                {
                    firstPerson.rghtarrow();
                }
            }

            placement.SelectPrefab(prefab);
            // An object tagged EbsSelectedUIPrefab must exist, such as one holding
            // FurnitureBuildUI, whose LetsUpdate redraws the panel.
            GameObject.FindWithTag("EbsSelectedUIPrefab").SendMessage("LetsUpdate");
        }

        ClosePanel();
    }

    private void ClosePanel()
    {
        Panel.SetActive(false);

        CFCursor.lockState = CursorLockMode.Locked;
        CFCursor.visible = false;
    }

    private void OpenPanel()
    {
        Panel.SetActive(true);

        CFCursor.lockState = CursorLockMode.None;
        CFCursor.visible = true;
    }
}

/// <summary>
/// Pairs a placeable prefab with the icon shown on its menu entry; it is serializable so Items can
/// be filled in the inspector.
/// </summary>
[System.Serializable]
public class UISelectionMenuItem
{
    public EbsPrefab Prefab;
    public Sprite Icon;
}
