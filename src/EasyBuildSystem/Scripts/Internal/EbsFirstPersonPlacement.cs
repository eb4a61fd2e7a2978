/*
 * Runs a first-person build mode once per frame. Key releases switch between placement,
 * destruction and no mode, and the arrow methods step through the manager's prefab collection. A
 * validate release places the selected piece only after the required inventory items are taken.
 * The piece is recognised by comparing one of four label Text components against exact "Selected
 * Prefab : <name>" strings; each matching branch checks CountItem, calls DecreaseItem and
 * UpdateInventoryUI on the tagged inventory object, and then calls PlacePrefab. Some pieces also
 * read a PlayerPrefs flag and, when it is 0, notify CraftingMissions on the mission canvas. Start
 * must run before the purchase paths, and the base EbsPlacement update runs last each frame.
 */
#region Namespaces

using UnityEngine;
using UnityEngine.UI;
using System;
using EasyBuildSystem;
using EasyBuildSystem.Scripts.Internal;
using ControlFreak2;
using EasyBuildSystem.Scripts.Addons.Selection;
using UltimateInventory.Demo;
using UltimateInventory;

#endregion

namespace EasyBuildSystem.Scripts.Internal
{
    #region Class

    /// <summary> 
    /// A class that contains all information about a placement for FirstPerson Context.
    /// </summary>
    public class EbsFirstPersonPlacement : EbsPlacement
    {
        #region Fields

        /// <summary>  
        /// Gets the Input key of placement.
        /// </summary>
        public KeyCode PlacementModeActionKey = KeyCode.E;

        /// <summary>  
        /// Gets the Input key of destruction.
        /// </summary>
        public KeyCode DestructionModeActionKey = KeyCode.R;

        /// <summary>  
        /// An instance of EbsFirstPersonPlacement.
        /// </summary>  
        public static EbsFirstPersonPlacement Instance;
        /// <summary>
        /// Found by the "UltimateInv" tag in Start. Every purchase branch gets its UI_Inventory
        /// component to count items, deduct them and redraw the inventory, so this object must
        /// carry that component.
        /// </summary>
        private GameObject UltimateInventoryPro;
        /// <summary>
        /// Found by tag in Start. cancelthis and cancelpreviews look it up again before they write
        /// noname into its Text, so those two methods do not depend on Start having run.
        /// </summary>
        private GameObject msgText;
        /// <summary>
        /// Holds the object tagged "EbsSelectedUIPrefab". It is looked up fresh on each mode-key
        /// release rather than cached in Start, so it reflects whichever active object carries that
        /// tag at that moment.
        /// </summary>
        private GameObject ControlText;
        /// <summary>
        /// Label compared in Update against wood, log, fine wood, external base and ladder names.
        /// The test is exact string equality, so any change in spelling, spacing or the "Selected
        /// Prefab : " prefix stops that piece from being bought.
        /// </summary>
        public Text SelectedPrefab;
        /// <summary>
        /// Label compared against the stone, brick, round, pattern brick and concrete names, and
        /// also "Metal Door". A match here is only reached if no earlier branch in the chain
        /// matched on the same release.
        /// </summary>
        public Text SelectedPrefabstone;
        /// <summary>
        /// Label compared against the furniture names, such as Wood Bed, Fire Place, Torch Stand,
        /// Candle, Table, Chair, Storage Crate and Ceiling Light.
        /// </summary>
        public Text SelectedPrefabfurn;
        /// <summary>
        /// Label compared against Campfire, Furnace, WorkBench, tent and sleeping bag, Raft,
        /// AnimalTrap, FishTrap and LongLeafBed.
        /// </summary>
        public Text SelectedPrefabsurv;
        //UI Builsystem Stuff
        private GameObject CheckUi;
        /// <summary>
        /// Set to true by SetwoodUi and back to false by SetUioff.
        /// </summary>
        public bool woodUI = false;

        //Build System UIs
        public GameObject EbsUIWoodBuild;
        /// <summary>
        /// Position in EbsManager.Instance.Collection.Prefabs. In creative mode, Update selects
        /// Prefabs[Index] every frame, so the index has to stay within 0..Count-1. The arrow
        /// methods keep it there by wrapping at both ends.
        /// </summary>
        private int Index = 0;

        private string ItemName = "Not Enough Building Recources";

        /// <summary>
        /// Written into the message label on every cancel path: the cancel key, cancelthis and
        /// cancelpreviews.
        /// </summary>
        private string noname = string.Empty;

        /// <summary>
        /// When true, Update handles the placement and destruction mode keys and reselects
        /// Prefabs[Index] every frame. When false those steps are skipped, but the purchase chain,
        /// the cancel key and the destruction check still run each frame.
        /// </summary>
        public bool UseCreativeMode = true;

        /// <summary>
        /// Object tagged "missioncanvas". Its CraftingMissions component receives a Place... call
        /// after the pieces that are tied to missions.
        /// </summary>
        private GameObject MissionCanvas;

        //Crafting Missions

        private int BuildFoundation = 0;
        /// <summary>
        /// This field and the other Build* counters each hold the last value read from PlayerPrefs
        /// under the key of the same name, read just after that piece is paid for and placed. A
        /// value of 0, which PlayerPrefs.GetInt also returns for a key never saved, triggers the
        /// matching CraftingMissions call.
        /// </summary>
        private int BuildStorageCrate = 0;
        private int BuildFire = 0;
        private int BuildBed = 0;

        /// <summary>
        /// Overwritten from PlayerPrefs key "BuildFurnace" before every comparison, so its initial
        /// 0 is never the value tested.
        /// </summary>
        private int BuildFurnace = 0;
        private int BuildWorkBench = 0;
        private int BuildSleepingBag = 0;
        private int BuildChair = 0;
        private int BuildTable = 0;
        private int BuildFirePlace = 0;
        private int BuildTorchStand = 0;
        private int BuildCeilingLight = 0;
        private int BuildAnimalTrap = 0;
        private int BuildFishTrap = 0;

        #endregion

        #region Methods
        /// <summary>
        /// Caches the three tagged scene objects once. Unity's FindWithTag gives null when no
        /// active object has the tag. The purchase, mission and cancel-key paths call GetComponent
        /// on these fields directly, so the tagged objects need to be active when Start runs.
        /// </summary>
        public void Start()
        {
            // The inventory reference used by every cost check and deduction in Update.
            UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
            // The mission canvas reference, needed only by branches that read a Build* flag.
            MissionCanvas = GameObject.FindWithTag("missioncanvas");
            // The message label reference; the cancel key in Update writes to it through this
            // cached field.
            msgText = GameObject.FindWithTag("messagetext");
        }

        /// <summary>
        /// Places the current preview straight through the inherited PlacePrefab. No inventory
        /// count is checked, nothing is deducted and no mission flag is read.
        /// </summary>
        public void placeonstart()
        {
            PlacePrefab();
        }

        /// <summary>
        /// Flag setter paired with SetUioff.
        /// </summary>
        public void SetwoodUi()
        {
            woodUI = true;
        }
        public void SetUioff()
        {
            woodUI = false;
        }
        /// <summary>
        /// Returns the selection to the first prefab. The new index takes effect on the next
        /// creative-mode frame, when Update calls SelectPrefab with Prefabs[0].
        /// </summary>
        public void setindex()
        {
            Index = 0;
        }
        /// <summary>
        /// Steps forward through the prefab collection and wraps past the end. It then selects the
        /// new prefab at once instead of waiting for Update's next creative-mode frame.
        /// </summary>
        public void rghtarrow()
        {
            // Preview and removal preview are cancelled and the message label is reset before the
            // index moves. The mode is left as it is.
            cancelpreviews();
            // The index stops one below Count before wrapping. With 5 prefabs, Index 3 becomes 4,
            // and Index 4 goes to the else branch and becomes 0.
            if (Index < EbsManager.Instance.Collection.Prefabs.Count - 1)
            {
                Index++;
            }
            else
            {
                Index = 0;
            }

            // The same index Update uses each creative-mode frame, so the choice made here
            // persists on later frames.
            SelectPrefab(EbsManager.Instance.Collection.Prefabs[Index]);

        }
        /// <summary>
        /// Mirror of rghtarrow, moving backwards with wraparound at the start of the collection.
        /// </summary>
        public void lfttarrow()
        {
            // Same cancellation and message reset as rghtarrow, done before the index changes.
            cancelpreviews();
            // With 5 prefabs, Index 1 becomes 0, and Index 0 takes the else branch and wraps to 4
            // (Count - 1).
            if (Index > 0)
            {
                Index--;
            }
            else
            {
                Index = EbsManager.Instance.Collection.Prefabs.Count - 1;
            }

            SelectPrefab(EbsManager.Instance.Collection.Prefabs[Index]);



        }


        /// <summary>
        /// This method permit to update the logic of the class.
        /// </summary>
        /// 
        public override void Update()
        {
            // Each frame this method first handles the mode keys in creative mode and reselects
            // the current prefab. It then runs a single else-if purchase chain, which buys at most
            // one piece per validate release. After that it checks the cancel and destruction
            // keys, and it calls the base update last.
            if (UseCreativeMode)
            {
                // Reacts to the key-up event of PlacementModeActionKey (E by default), switching
                // to placement mode and refreshing whichever selection UI is present.
                if (CF2Input.GetKeyUp(PlacementModeActionKey))//Start Placement
                {
                    ChangeMode(EbsModeEnum.Placement);
                    // FindWithTag returns null when no active object has this tag. The following
                    // lines call GetComponent on the result directly, so an object tagged
                    // "EbsSelectedUIPrefab" must be active whenever this key is released.
                    ControlText = GameObject.FindWithTag("EbsSelectedUIPrefab");
                    // The four component checks are independent ifs, not else-ifs. An object
                    // carrying several of these UI types gets LetsUpdate on each of them, in this
                    // order.
                    if (ControlText.GetComponent<SurvivaBuildUI>() != null)
                    {
                        ControlText.GetComponent<SurvivaBuildUI>().LetsUpdate();
                    }
                    if (ControlText.GetComponent<WoodBuildUI>() != null)
                    {
                        ControlText.GetComponent<WoodBuildUI>().LetsUpdate();
                    }
                    if (ControlText.GetComponent<StoneBuildUi>() != null)
                    {
                        ControlText.GetComponent<StoneBuildUi>().LetsUpdate();
                    }
                    if (ControlText.GetComponent<FurnitureBuildUI>() != null)
                    {
                        ControlText.GetComponent<FurnitureBuildUI>().LetsUpdate();
                    }
                    
                }
                // Same UI refresh as the placement key, but entering destruction mode. Every
                // purchase branch below also requires Placement mode, so in destruction mode a
                // validate release reaches only the RemovePrefab check further down.
                if (CF2Input.GetKeyUp(DestructionModeActionKey))//Start Destruction
                {
                    ChangeMode(EbsModeEnum.Destruction);
                    ControlText = GameObject.FindWithTag("EbsSelectedUIPrefab");
                    if (ControlText.GetComponent<SurvivaBuildUI>() != null)
                    {
                        ControlText.GetComponent<SurvivaBuildUI>().LetsUpdate();
                    }
                    if (ControlText.GetComponent<WoodBuildUI>() != null)
                    {
                        ControlText.GetComponent<WoodBuildUI>().LetsUpdate();
                    }
                    if (ControlText.GetComponent<StoneBuildUi>() != null)
                    {
                        ControlText.GetComponent<StoneBuildUi>().LetsUpdate();
                    }
                    if (ControlText.GetComponent<FurnitureBuildUI>() != null)
                    {
                        ControlText.GetComponent<FurnitureBuildUI>().LetsUpdate();
                    }

                }

                // PERMIT TO SELECT THE SELECTION MODE IN CONTEXT
                SelectPrefab(EbsManager.Instance.Collection.Prefabs[Index]);
            }





            // Every branch of this chain repeats the same test: a validate release, Placement mode
            // and an exact label match. Only the first branch that matches runs. If its cost check
            // fails, nothing is bought on this release and no later branch is tried. Costs compare
            // CountItem(id) with >=, so holding exactly the cost is enough.
            if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Foundation")
            {
                // Wood Foundation costs 5 of item 14. Holding 7, the check passes and 2 remain.
                // Holding 4, nothing is deducted, nothing is placed and no message is shown.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5)
                {
                    // Deducting first, then redrawing, then placing keeps the redrawn inventory
                    // showing the count after payment.
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // The "BuildFoundation" key is also read by the Stone, Log, Concrete, Fine
                    // Wood1 and Fine Wood2 foundation branches, so any of them counts toward the
                    // same mission. While the stored value stays 0, each foundation placed calls
                    // PlaceFoundation again.
                    BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
                    if (BuildFoundation == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
                    }
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Pillar")
            {
                // Wood Pillar costs 1 of item 12, not item 14. Holding exactly 1 passes the >=
                // test and leaves 0.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Wall")
            {
                // Wood Wall costs 3 of item 14. Holding 3 passes and leaves 0; holding 2 buys
                // nothing.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }


            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Window")
            {
                // Wood Window costs 2 of item 14.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Window Flap")
            {
                // Wood Window Flap costs 1 of item 14, the cheapest item-14 piece in the wood
                // group.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood DoorWay")
            {
                // Wood DoorWay costs 3 of item 14, the same as Wood Wall.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Door")
            {
                // Wood Door costs 2 of item 14.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Stair")
            {
                // Wood Stair costs 10 of item 14. Holding 9, nothing happens; holding 12 leaves 2.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Floor")
            {
                // Wood Floor costs 3 of item 14.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Chest")
            {
                // Wood Chest costs 5 of item 14, the same as Wood Foundation. Unlike the
                // foundation, it reads no mission flag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Torch")
            {
                // Wood Torch needs 2 of item 14 and 1 of item 16. The && short-circuits, so item
                // 16 is counted only when the first test passes. Both tests pass before anything
                // is deducted, so holding 5 of item 14 and none of item 16 takes nothing.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 2 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(16) >= 1)
                {
                    // The two deductions run one after the other, only once both counts have
                    // already been confirmed.
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(16, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }

            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wood Barricade")
            {
                // Wood Barricade costs 4 of item 14.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 4)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 4);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : Campfire")
            {
                // From this branch on, other label fields are tested as well; this one reads
                // SelectedPrefabsurv. Campfire costs 2 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // Flag key "BuildFire". While it reads 0, every Campfire placed calls
                    // PlaceFire.
                    BuildFire = PlayerPrefs.GetInt("BuildFire");
                    if (BuildFire == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFire();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : Furnace")
            {
                // Furnace costs 20 of item 33. Holding 25 leaves 5; holding 19 buys nothing.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // Flag key "BuildFurnace" gates the PlaceFurnace mission call.
                    BuildFurnace = PlayerPrefs.GetInt("BuildFurnace");
                    if (BuildFurnace == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFurnace();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : WorkBench")
            {
                // WorkBench costs 20 of item 14. Its mission call is gated by "BuildWorkBench".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildWorkBench = PlayerPrefs.GetInt("BuildWorkBench");
                    if (BuildWorkBench == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceWorkBench();
                    }
                }

            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone Foundation")
            {
                // Stone Foundation is read from SelectedPrefabstone and costs 5 of item 33. It
                // shares the "BuildFoundation" flag with the other foundations.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
                    if (BuildFoundation == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone Pillar")
            {
                // Stone Pillar costs 2 of item 33, unlike Wood Pillar's 1 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone Wall")
            {
                // Stone Wall costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone DoorWay")
            {
                // Stone DoorWay costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone Floor")
            {
                // Stone Floor costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone Window")
            {
                // Stone Window costs 2 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Stone Stair")
            {
                // Stone Stair costs 10 of item 33. Holding 10 passes and leaves 0.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Metal Door")
            {
                // Metal Door is matched on the stone label, SelectedPrefabstone, and costs 10 of
                // item 37.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(37) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(37, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }


            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : Tent & Sleeping Bag")
            {
                // "Tent & Sleeping Bag" costs 20 of item 13 and reads no flag. The separate
                // "Sleeping Bag" branch below is the one that notifies PlaceSleepingBag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Wood Bed")
            {
                // Wood Bed needs 20 of item 13 and 20 of item 14. Holding 20 and 19, the second
                // test fails and nothing is taken from either item.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 20 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // Flag key "BuildBed" gates the PlaceBed mission call.
                    BuildBed = PlayerPrefs.GetInt("BuildBed");
                    if (BuildBed == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceBed();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : Sleeping Bag")
            {
                // Sleeping Bag costs 10 of item 13. Because the comparison is exact, this label
                // does not also match the "Tent & Sleeping Bag" branch above.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // Flag key "BuildSleepingBag" gates the PlaceSleepingBag mission call.
                    BuildSleepingBag = PlayerPrefs.GetInt("BuildSleepingBag");
                    if (BuildSleepingBag == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceSleepingBag();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Fire Place")
            {
                // Fire Place needs 5 of item 33 and 2 of item 14. Both are checked before either
                // is deducted.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 5 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // Flag key "BuildFirePlace" gates the PlaceFirePlace mission call.
                    BuildFirePlace = PlayerPrefs.GetInt("BuildFirePlace");
                    if (BuildFirePlace == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFirePlace();
                    }

                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Torch Stand")
            {
                // Torch Stand costs 10 of item 37. Its mission call is gated by "BuildTorchStand".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(37) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(37, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildTorchStand = PlayerPrefs.GetInt("BuildTorchStand");
                    if (BuildTorchStand == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceTorchStand();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Candle")
            {
                // Candle needs 1 of item 17 and 1 of item 13. Holding 1 of each passes and leaves
                // 0 of both.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(17) >= 1 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(17, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Table")
            {
                // Table costs 20 of item 14. Its mission call is gated by "BuildTable".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildTable = PlayerPrefs.GetInt("BuildTable");
                    if (BuildTable == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceTable();
                    }
                }

            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Chair")
            {
                // Chair costs 10 of item 14. Its mission call is gated by "BuildChair".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildChair = PlayerPrefs.GetInt("BuildChair");
                    if (BuildChair == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceChair();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Stool")
            {
                // Stool costs 5 of item 14 and reads no mission flag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Bookcase")
            {
                // Bookcase costs 20 of item 14, the same as Table, but reads no mission flag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Carpet")
            {
                // Carpet costs 10 of item 13.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Rug")
            {
                // Rug costs 10 of item 13, the same as Carpet.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Pailing")
            {
                // Pailing costs 5 of item 14. The label must spell the name exactly this way.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : ExternalBaseWall")
            {
                // ExternalBaseWall is matched on SelectedPrefab again and needs 5 of item 12 and 5
                // of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 5 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : ExternalBaseWallPillar")
            {
                // ExternalBaseWallPillar needs 1 of item 12 and 1 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 1 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : ExternalBaseGate")
            {
                // ExternalBaseGate needs 12 of item 12 and 2 of item 33. Holding 11 of item 12
                // buys nothing, whatever the item-33 count.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 12 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 2)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 12);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 2);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : Raft")
            {
                // Raft needs 5 each of items 12, 14 and 13. All three tests must pass, evaluated
                // left to right, before any deduction.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 5 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 5)
                {
                    // The three deductions follow in the same order as the checks.
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : AnimalTrap")
            {
                // AnimalTrap needs 10 of item 14 and 1 of item 13.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 10 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    // Flag key "BuildAnimalTrap" gates the PlaceAnimalTrap mission call.
                    BuildAnimalTrap = PlayerPrefs.GetInt("BuildAnimalTrap");
                    if (BuildAnimalTrap == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceAnimalTrap();
                    }

                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : FishTrap")
            {
                // FishTrap has the same cost as AnimalTrap but its own flag, "BuildFishTrap".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 10 && UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(13) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(13, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildFishTrap = PlayerPrefs.GetInt("BuildFishTrap");
                    if (BuildFishTrap == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFishTrap();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabsurv.text == "Selected Prefab : LongLeafBed")
            {
                // LongLeafBed costs 6 of item 15. No other branch in the chain spends item 15.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(15) >= 6)
                {

                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(15, 6);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Storage Crate")
            {
                // Storage Crate is matched on the furniture label and costs 20 of item 14. Its
                // mission call is gated by "BuildStorageCrate".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 20)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 20);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildStorageCrate = PlayerPrefs.GetInt("BuildStorageCrate");
                    if (BuildStorageCrate == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceStorageCrate();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Wall")
            {
                // Log Wall costs 5 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Pillar")
            {
                // Log Pillar costs 1 of item 12, the same as Wood Pillar.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 1)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 1);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log DoorWay")
            {
                // Log DoorWay costs 3 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Foundation")
            {
                // Log Foundation costs 5 of item 12 and shares the "BuildFoundation" flag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
                    if (BuildFoundation == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Window")
            {
                // Log Window costs 3 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Floor Roof")
            {
                // Log Floor Roof costs 4 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 4)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 4);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Door")
            {
                // Log Door costs 3 of item 12.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Brick1 DoorWay")
            {
                // Every Brick, Round and Pattern Brick branch from here through "Pattern Brick4
                // Wall" costs 3 of item 33 and reads no mission flag. Holding 7 lets two pieces be
                // bought on separate releases, leaving 1.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Brick1 Wall")
            {
                // Brick1 Wall costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Brick1 Window")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Brick2 Window")
            {
                // Brick2 Window costs 3 of item 33, the same as Brick1 Window.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Brick2 Wall")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Brick2 DoorWay")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Round Stone DoorWay")
            {
                // Round Stone DoorWay costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Round Stone Wall")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Round Stone Window")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Round Brick2 Window")
            {
                // Round Brick2 Window costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Round Brick2 Wall")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Round Brick2 DoorWay")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick1 Wall")
            {
                // Pattern Brick1 Wall costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick1 Window")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick1 DoorWay")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick2 DoorWay")
            {
                // Pattern Brick2 DoorWay costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick2 Window")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick2 Wall")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick3 Wall")
            {
                // Pattern Brick3 Wall costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick3 Window")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick3 DoorWay")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick4 DoorWay")
            {
                // Pattern Brick4 DoorWay costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick4 Window")
            {
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Pattern Brick4 Wall")
            {
                // Pattern Brick4 Wall is the last of the flat-cost brick set, at 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Concrete Foundation")
            {
                // Concrete Foundation costs 5 of item 33, the same as Stone Foundation, and shares
                // the "BuildFoundation" flag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
                    if (BuildFoundation == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Fine Wood1 Foundation")
            {
                // Fine Wood1 Foundation costs 5 of item 14 and also uses the "BuildFoundation"
                // flag.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
                    if (BuildFoundation == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Fine Wood2 Foundation")
            {
                // Fine Wood2 Foundation has the same cost and the same flag as Fine Wood1
                // Foundation.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildFoundation = PlayerPrefs.GetInt("BuildFoundation");
                    if (BuildFoundation == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceFoundation();
                    }
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabstone.text == "Selected Prefab : Concrete Floor")
            {
                // Concrete Floor costs 3 of item 33.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(33) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(33, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Fine Wood1 Floor")
            {
                // Fine Wood1 Floor costs 3 of item 14.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Fine Wood2 Floor")
            {
                // Fine Wood2 Floor costs 3 of item 14.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 3)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 3);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefabfurn.text == "Selected Prefab : Ceiling Light")
            {
                // Ceiling Light costs 5 of item 37. Its mission call is gated by
                // "BuildCeilingLight".
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(37) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(37, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                    BuildCeilingLight = PlayerPrefs.GetInt("BuildCeilingLight");
                    if (BuildCeilingLight == 0)
                    {
                        MissionCanvas.GetComponent<CraftingMissions>().PlaceCeilingLight();
                    }
                }

            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Log Foundation Stairs")
            {
                // Log Foundation Stairs costs 5 of item 12 and reads no mission flag. The "Log
                // Foundation" branch above does not catch this longer label, because the
                // comparison is exact equality.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(12) >= 5)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(12, 5);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }
            else if (CF2Input.GetKeyUp(ValidateActionKey) && CurrentMode == EbsModeEnum.Placement && SelectedPrefab.text == "Selected Prefab : Wooden Ladder")
            {
                // Wooden Ladder costs 10 of item 14. It is the last branch, so a label matching
                // none of these names leads to no purchase.
                if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 10)
                {
                    UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 10);
                    UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
                    PlacePrefab();
                }
            }






            // Checked every frame outside the purchase chain, whatever the current mode or
            // UseCreativeMode.
            if (CF2Input.GetKeyUp(CancelActionKey)) //Cancel Placement
            {


                // Sets the mode to None and resets the label using the cached msgText. cancelthis
                // then repeats both steps, looking the label up again, and also cancels both
                // previews.
                ChangeMode(EbsModeEnum.None);
                msgText.GetComponent<Text>().text = noname;
                cancelthis();
            }
            // A validate release in destruction mode removes a piece instead of buying one. This
            // check runs after the cancel block on the same frame.
            if (CurrentMode == EbsModeEnum.Destruction && CF2Input.GetKeyUp(ValidateActionKey))
            {
                RemovePrefab();
            }

            // Runs after this class's input handling, so the base logic sees any mode change or
            // placement made above in the same frame.
            base.Update();
        }

        /// <summary>
        /// Resets all four labels to the bare prefix. With every label like this, no branch of the
        /// purchase chain matches until a label holds a full piece name again.
        /// </summary>
        public void closetxts() //Resets the selected prefab texts
        {
            SelectedPrefab.text = "Selected Prefab : ";
            SelectedPrefabstone.text = "Selected Prefab : ";
            SelectedPrefabfurn.text = "Selected Prefab : ";
            SelectedPrefabsurv.text = "Selected Prefab : ";
        }


        /// <summary>
        /// Ends building entirely: mode None, both previews cancelled and the message label reset.
        /// </summary>
        public void cancelthis()
        {
            // Looked up again here instead of using the cached field, so this works even if called
            // before Start.
            msgText = GameObject.FindWithTag("messagetext");
            ChangeMode(EbsModeEnum.None);
            CancelPreview();
            CancelRemovePreview();
            msgText.GetComponent<Text>().text = noname;
        }
        // tis is the EbS shortcuts for cancle
        public void cancelpreviews()
        {
            // Unlike cancelthis, it leaves the mode unchanged, so after an arrow press placement
            // mode stays active while a new prefab is selected.
            msgText = GameObject.FindWithTag("messagetext");
            CancelPreview();
            CancelRemovePreview();
            msgText.GetComponent<Text>().text = noname;
        }

        /// <summary>
        /// Empty; all scene lookups happen in Start.
        /// </summary>
        private void Awake()
        { }

        #endregion
    }

    #endregion
}
