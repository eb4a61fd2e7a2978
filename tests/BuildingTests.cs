/*
 * Drives the building feature through a simulated frame loop: each test builds a scene from the
 * helpers, feeds it key presses, axis values and button taps, then checks placed pieces, inventory
 * counts, panel texts, mission flags and saved prefs. Build joins Player (camera with placement,
 * inventory, missions, message text) to four panels and a BuildModeController whose four managers
 * are tagged prefabs, while ThirdPerson is the smaller set-up with one manager in the scene. Press
 * and Tap each advance the loop, so input is seen by Update code within a frame. The storage tests
 * do two runs in a row, with Application.Quit, PlayerLoop.Reset and Clear between them, and expect
 * the second run to bring the piece back.
 */
using System;
using System.Collections.Generic;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Area;
using EasyBuildSystem.Scripts.Internal.Components.Collection;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Components.Storage;
using EasyBuildSystem.Scripts.Internal.Components.Terrain;
using EasyBuildSystem.Scripts.Internal.Components.Utils;
using EasyBuildSystem.Scripts.Internal.Components.Virtualizer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// Building: the build menu and its sets, placing and removing pieces with the keys, the build
/// panels, the selection menu, the pieces that report missions, saved buildings and the helpers.
/// </summary>
public class BuildingTests : GameTest
{
    /// <summary>
    /// Item ids shared by Give, CountItem and the cost texts; for example, Give(inventory, Plank,
    /// 6) picks up six copies of item 14.
    /// </summary>
    const int Log = 12, Cloth = 13, Plank = 14, LongLeaf = 15, Rock = 33;

    // Where the camera's ray meets the ground: the eye stands 1.6 up and looks 45 degrees down.
    static readonly Vector3 Aimed = new Vector3(0f, 0f, 1.6f);

    /// <summary>The first-person build scene: the player's camera with the placement, the
    /// inventory, the missions, the message text, the build menu with its four sets and panels.</summary>
    sealed class World
    {
        /// <summary>
        /// Player fills Placement, Inventory and Missions; Build also fills Menu and the four
        /// panels, which stay null after Player alone.
        /// </summary>
        public EbsFirstPersonPlacement Placement;
        public UI_Inventory Inventory;
        public CraftingMissions Missions;
        public BuildModeController Menu;
        public WoodBuildUI Wood;
        public StoneBuildUi Stone;
        public FurnitureBuildUI Furniture;
        public SurvivaBuildUI Survival;
    }

    /// <summary>Presses UI buttons inside a frame, as the event system does.</summary>
    sealed class EventSystem : MonoBehaviour
    {
        /// <summary>
        /// One pending action at a time; setting it again before the next frame replaces the
        /// earlier one.
        /// </summary>
        public Action Click;

        void Update()
        {
            // The action is read and cleared before it runs, so it runs once, and an action that
            // sets Click again runs in the following frame.
            Action click = Click;
            Click = null;
            click?.Invoke();
        }
    }

    /// <summary>
    /// Reuses the scene's EventSystem or makes one, queues the click and ticks one 0.02 s frame, so
    /// the click happens inside Update as a real UI click would.
    /// </summary>
    static void Tap(Action click)
    {
        EventSystem events = UnityEngine.Object.FindObjectOfType<EventSystem>() ?? Make<EventSystem>("EventSystem");
        events.Click = click;
        PlayerLoop.Tick(0.02f);
    }

    /// <summary>
    /// The key is held for one frame and released for another, so code checking for the key sees
    /// one press, and the next Press can be seen as a new one.
    /// </summary>
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
    }

    /// <summary>
    /// Pieces get a BoxCollider and an EbsPrefab with the given Id and Name; Placed counts them by
    /// object name and the network test reads back the Id.
    /// </summary>
    static EbsPrefab Piece(string name, int id)
    {
        GameObject piece = Prefab(name);
        piece.AddComponent<BoxCollider>();
        EbsPrefab prefab = piece.AddComponent<EbsPrefab>();
        prefab.Id = id;
        prefab.Name = name;
        return prefab;
    }

    /// <summary>
    /// The collection keeps the pieces in the given order; the first is the piece chosen when
    /// placement starts, and the arrow or wheel moves to the next one (Wood Foundation, then Wood
    /// Wall).
    /// </summary>
    static EbsManager Manager(GameObject go, params EbsPrefab[] pieces)
    {
        EbsManager manager = go.AddComponent<EbsManager>();
        manager.Collection = ScriptableObject.CreateInstance<EbsCollection>();
        manager.Collection.Prefabs = new List<EbsPrefab>(pieces);
        return manager;
    }

    /// <summary>
    /// The BuildManager tag lets the menu test check that no manager object is left in the scene
    /// after going back or closing.
    /// </summary>
    static GameObject ManagerPrefab(string name, params EbsPrefab[] pieces)
    {
        GameObject manager = Prefab(name);
        manager.tag = "BuildManager";
        Manager(manager, pieces);
        return manager;
    }

    /// <summary>
    /// One template item is made and a copy is instantiated for each pickup; a count of zero picks
    /// up nothing.
    /// </summary>
    static void Give(UI_Inventory inventory, int id, int count)
    {
        GameObject item = Item("Item" + id, id);
        for (int i = 0; i < count; i++)
            inventory.PickupItem(UnityEngine.Object.Instantiate(item));
    }

    /// <summary>
    /// Counts by exact object name, so a preview named "Wood Wall (Preview)" is not counted, nor is
    /// an object whose EbsPrefab was removed.
    /// </summary>
    static int Placed(string name)
    {
        int count = 0;
        foreach (EbsPrefab piece in UnityEngine.Object.FindObjectsOfType<EbsPrefab>())
            if (piece.name == name)
                count++;
        return count;
    }

    /// <summary>
    /// Each call adds a flat 100 by 100 ground collider at the origin and a camera 1.6 up, pitched
    /// 45 degrees down; the MainCamera tag lets Camera.main find it.
    /// </summary>
    static Camera Eye(string name, float yaw = 0f)
    {
        Make<BoxCollider>("Ground").size = new Vector3(100f, 0f, 100f);
        Camera eye = Make<Camera>(name);
        eye.gameObject.tag = "MainCamera";
        eye.transform.position = new Vector3(0f, 1.6f, 0f);
        eye.transform.rotation = Quaternion.Euler(45f, yaw, 0f);
        return eye;
    }

    /// <summary>The third-person set-up: the scene's manager and the placement on the camera.</summary>
    static EbsThirdPersonPlacement ThirdPerson(params EbsPrefab[] pieces)
    {
        // The manager is a plain scene object here, not a tagged prefab as in Build, and the
        // placement sits on the camera.
        Camera eye = Eye("Camera");
        Manager(Make("EbsManager"), pieces);
        return eye.gameObject.AddComponent<EbsThirdPersonPlacement>();
    }

    /// <summary>
    /// All 26 success objects start inactive, so a reported mission shows as its object turning
    /// active; the tests use indices 9 to 22.
    /// </summary>
    static CraftingMissions Missions()
    {
        CraftingMissions missions = Make<CraftingMissions>("MissionCanvas");
        missions.gameObject.tag = "missioncanvas";
        missions.MissionSucces = new GameObject[26];
        for (int i = 0; i < missions.MissionSucces.Length; i++)
            (missions.MissionSucces[i] = Make("MissionSuccess" + i)).SetActive(false);
        return Wire(missions);
    }

    /// <summary>The player's camera with the placement (off until a set opens), and what its
    /// Start looks up by tag.</summary>
    static World Player()
    {
        // Tags are set before Start runs, because the placement and panels look these objects up
        // by tag.
        World world = new World();
        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        player.AddComponent<UFPSControlFreak2Input>();
        Camera eye = Eye("FPSCamera");
        // Passing true keeps the world position, so the camera stays 1.6 up and Aimed still holds.
        eye.transform.SetParent(player.transform, true);
        world.Placement = eye.gameObject.AddComponent<EbsFirstPersonPlacement>();
        // Disabled here; the build menu enables it when a set is chosen, or the SimpleUI test
        // enables it directly.
        world.Placement.enabled = false;
        world.Inventory = Make<UI_Inventory>("Inventory");
        world.Inventory.gameObject.tag = "UltimateInv";
        world.Missions = Missions();
        Label("MsgText").gameObject.tag = "messagetext";
        return world;
    }

    static GameObject[] Icons(Transform panel)
    {
        // 81 icon objects, each a child of the panel.
        GameObject[] icons = new GameObject[81];
        for (int i = 0; i < icons.Length; i++)
            icons[i] = Make("Icon" + i, panel);
        return icons;
    }

    /// <summary>
    /// The four panel types are filled by field name through reflection, since they share these
    /// field names; GetField returns null for a missing public field, so SetValue would then throw.
    /// </summary>
    static T Panel<T>(World world, string name) where T : Component
    {
        GameObject panel = Make(name);
        panel.tag = "EbsSelectedUIPrefab";
        T ui = panel.AddComponent<T>();
        typeof(T).GetField("BuildItemsImages").SetValue(ui, Icons(panel.transform));
        typeof(T).GetField("TextControlSelectedPrefab").SetValue(ui, Label(name + "Selected", panel.transform));
        typeof(T).GetField("thescript").SetValue(ui, world.Placement);
        // Wired while the panel is still active, then hidden, so the menu can show it later.
        Wire(ui);
        panel.SetActive(false);
        return ui;
    }

    static World Build()
    {
        World world = Player();
        world.Wood = Panel<WoodBuildUI>(world, "EbsUIWoodBuild");
        world.Stone = Panel<StoneBuildUi>(world, "EbsUIStoneBuild");
        world.Furniture = Panel<FurnitureBuildUI>(world, "EbsUIFurnitureBuild");
        world.Survival = Panel<SurvivaBuildUI>(world, "EbsUISurvival");
        // Each set's selected-piece text points at its own panel's label, so the placement writes
        // "Selected Prefab : ..." into the panel of the open set.
        world.Placement.SelectedPrefab = world.Wood.TextControlSelectedPrefab;
        world.Placement.SelectedPrefabstone = world.Stone.TextControlSelectedPrefab;
        world.Placement.SelectedPrefabfurn = world.Furniture.TextControlSelectedPrefab;
        world.Placement.SelectedPrefabsurv = world.Survival.TextControlSelectedPrefab;

        world.Menu = Make<BuildModeController>("BuildMenu");
        world.Menu.FPSCamera = world.Placement.gameObject;
        world.Menu.player = GameObject.FindWithTag("Player");
        // Ids per set are wood 1 and 2, stone 10 and 11, furniture 20, survival 30 and 31; each
        // manager's first piece is the one chosen when its set opens.
        world.Menu.EbsManagerWoodBuild = ManagerPrefab("WoodManager", Piece("Wood Foundation", 1), Piece("Wood Wall", 2));
        world.Menu.EbsManagerStoneBuild = ManagerPrefab("StoneManager", Piece("Stone Foundation", 10), Piece("Stone Window", 11));
        world.Menu.EbsManagerFurnitureBuild = ManagerPrefab("FurnitureManager", Piece("Wood Bed", 20));
        world.Menu.EbsManagerSurvival = ManagerPrefab("SurvivalManager", Piece("LongLeafBed", 30), Piece("Furnace", 31));
        world.Menu.EbsUIWoodBuild = world.Wood.gameObject;
        world.Menu.EbsUIStoneBuild = world.Stone.gameObject;
        world.Menu.EbsUIFurnitureBuild = world.Furniture.gameObject;
        world.Menu.EbsUISurvival = world.Survival.gameObject;
        Wire(world.Menu);
        // Hidden after Wire, so the tests can see ShowBuildMenu and the set buttons turn them on.
        world.Menu.RadiulMenu.SetActive(false);
        world.Menu.BuilderArm.SetActive(false);
        world.Menu.MenuButtons[0].SetActive(false);
        return world;
    }

    /// <summary>The build button, then one of the four sets, then E to start placing.</summary>
    static void Open(World world, Action set)
    {
        // Each step takes its own frame: the menu opens, a set opens and enables placement, then E
        // starts the placement mode.
        Tap(world.Menu.ShowBuildMenu);
        Tap(set);
        Press(KeyCode.E);
    }

    // The wood set's first piece, placed with the validate key, costs 5 planks and
    // reports the foundation mission.
    [Fact]
    public void ValidatePlacesTheChosenPieceWhereThePlayerLooksAndTakesItsCost()
    {
        World world = Build();
        // Six planks against a cost of five, so one must be left after placing.
        Give(world.Inventory, Plank, 6);
        Open(world, world.Menu.showwoodbuild);

        Assert.Equal("Selected Prefab : Wood Foundation", world.Wood.TextControlSelectedPrefab.text);
        Assert.Equal("5 x Wood Plank", world.Wood.Resources.text);
        Assert.Equal("Placement Mode : Placement", world.Wood.TextControlMode.text);
        Assert.Equal("Validate Action : Mouse0", world.Wood.TextInformationValidatePrefab.text);

        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Wood Foundation"));
        Assert.True(Vector3.Distance(Aimed, GameObject.Find("Wood Foundation").transform.position) < 0.01f);
        Assert.Equal(1, world.Inventory.CountItem(Plank));
        Assert.True(world.Missions.MissionSucces[9].activeSelf);
        // A reported mission pays 250 coins into PlayerPrefs.
        Assert.Equal(250, PlayerPrefs.GetInt(CraftingMissions.COINS));
    }

    // A two-item cost with one item short places nothing and takes neither item.
    [Fact]
    public void TooLittleOfEitherItemPlacesNothingAndTakesNothing()
    {
        World world = Build();
        // The bed costs 20 cloth and 20 planks; with 19 planks the check fails and neither item is
        // taken.
        Give(world.Inventory, Cloth, 20);
        Give(world.Inventory, Plank, 19);
        Open(world, world.Menu.showfurniturebuild);
        Assert.Equal("20 x Cloth , 20 x Wood Plank", world.Furniture.Resources.text);

        Press(KeyCode.Mouse0);
        Assert.Equal(0, Placed("Wood Bed"));
        Assert.Equal(20, world.Inventory.CountItem(Cloth));
        Assert.Equal(19, world.Inventory.CountItem(Plank));
        Assert.False(world.Missions.MissionSucces[12].activeSelf);

        // The twentieth plank makes both counts equal the cost, so both drop to zero.
        Give(world.Inventory, Plank, 1);
        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Wood Bed"));
        Assert.Equal(0, world.Inventory.CountItem(Cloth) + world.Inventory.CountItem(Plank));
        Assert.True(world.Missions.MissionSucces[12].activeSelf);
    }

    // The arrow chooses the next piece; cancel leaves placement; R and validate remove.
    [Fact]
    public void ArrowChoosesThePieceCancelLeavesAndRRemovesAPlacedPiece()
    {
        World world = Build();
        Give(world.Inventory, Plank, 3);
        Open(world, world.Menu.showwoodbuild);
        // The arrow moves from Wood Foundation to Wood Wall; E is pressed again before the texts
        // are checked.
        Tap(world.Placement.rghtarrow);
        Press(KeyCode.E);
        Assert.Equal("Selected Prefab : Wood Wall", world.Wood.TextControlSelectedPrefab.text);
        Assert.Equal("3 x Wood Plank", world.Wood.Resources.text);

        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Wood Wall"));
        Assert.Equal(0, world.Inventory.CountItem(Plank));
        // The preview stays after a placement, so more pieces can be placed; cancel (Mouse1)
        // removes it.
        Assert.NotNull(GameObject.Find("Wood Wall (Preview)"));

        Press(KeyCode.Mouse1);
        Assert.Equal(EbsModeEnum.None, world.Placement.CurrentMode);
        Assert.Null(GameObject.Find("Wood Wall (Preview)"));

        // R switches to destruction; the camera still aims at the wall's spot, so validate removes
        // it.
        Press(KeyCode.R);
        Assert.Equal("Placement Mode : Destruction", world.Wood.TextControlMode.text);
        Press(KeyCode.Mouse0);
        Assert.Equal(0, Placed("Wood Wall"));
    }

    // The build menu opens a set (its panel and manager), goes back and closes.
    [Fact]
    public void BuildMenuOpensEachSetGoesBackAndCloses()
    {
        World world = Build();
        Tap(world.Menu.ShowBuildMenu);
        Assert.True(world.Menu.RadiulMenu.activeSelf);
        Assert.True(world.Menu.BuilderArm.activeSelf);

        // Opening a set shows only its panel, hides the radial menu, shows the first menu button
        // and chooses the set's first piece.
        Tap(world.Menu.showstonebuild);
        Assert.True(world.Stone.gameObject.activeSelf);
        Assert.False(world.Wood.gameObject.activeSelf);
        Assert.False(world.Menu.RadiulMenu.activeSelf);
        Assert.True(world.Menu.MenuButtons[0].activeSelf);
        Assert.Equal("Stone Foundation", world.Placement.CurrentPrefab.name);

        // Going back hides the panel, shows the radial menu again, removes the manager and turns
        // placement off.
        Tap(world.Menu.BacktoMenuStoneBuild);
        Assert.False(world.Stone.gameObject.activeSelf);
        Assert.True(world.Menu.RadiulMenu.activeSelf);
        Assert.Empty(GameObject.FindGameObjectsWithTag("BuildManager"));
        Assert.False(world.Placement.enabled);

        Tap(world.Menu.showsurvivalbuild);
        Assert.True(world.Survival.gameObject.activeSelf);
        Assert.Equal("LongLeafBed", world.Placement.CurrentPrefab.name);
        Tap(world.Menu.CloseBuildMenu);
        Assert.False(world.Survival.gameObject.activeSelf);
        Assert.False(world.Menu.RadiulMenu.activeSelf);
        Assert.False(world.Menu.BuilderArm.activeSelf);
        Assert.Empty(GameObject.FindGameObjectsWithTag("BuildManager"));
    }

    // The third-person keys: E places, the wheel chooses while placing (not only outside
    // placement), R removes, cancel leaves.
    [Fact]
    public void ThirdPersonEPlacesTheWheelChoosesRRemoves()
    {
        EbsThirdPersonPlacement placement = ThirdPerson(Piece("Wood Foundation", 1), Piece("Wood Wall", 2));
        // The first tick lets the new components wake and start before any key is pressed.
        PlayerLoop.Tick(0.02f);
        Press(KeyCode.E);
        // A positive wheel value for one frame moves from Wood Foundation to Wood Wall while
        // placing; it is set back to 0 so later frames do not keep scrolling.
        Input.SetAxis("Mouse ScrollWheel", 1f);
        PlayerLoop.Tick(0.02f);
        Input.SetAxis("Mouse ScrollWheel", 0f);
        Assert.NotNull(GameObject.Find("Wood Wall (Preview)"));
        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Wood Wall"));
        Assert.True(Vector3.Distance(Aimed, GameObject.Find("Wood Wall").transform.position) < 0.01f);

        Press(KeyCode.R);
        Press(KeyCode.Mouse0);
        Assert.Equal(0, Placed("Wood Wall"));
        Press(KeyCode.Mouse1);
        Assert.Equal(EbsModeEnum.None, placement.CurrentMode);
    }

    // A manager that wakes with no collection warns in Awake instead of throwing.
    [Fact]
    public void ManagerWithoutACollectionWarnsInsteadOfThrowing()
    {
        // No collection is set on this manager, unlike those made by Manager.
        Make<EbsManager>("EbsManager");
        string printed = Printed(() => PlayerLoop.Tick(0.02f));
        Assert.Contains("The collection could not be loaded.", printed);
        Assert.DoesNotContain("Exception", printed);
    }

    // The stone panel shows the window's cost as placement takes it: 2 rocks.
    [Fact]
    public void StonePanelShowsTheWindowsCostAsPlacementTakesIt()
    {
        World world = Build();
        // Two rocks are exactly the window's cost, so none are left.
        Give(world.Inventory, Rock, 2);
        Open(world, world.Menu.showstonebuild);
        Tap(world.Placement.rghtarrow);
        Press(KeyCode.E);
        Assert.Equal("2 x Rocks", world.Stone.Resources.text);

        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Stone Window"));
        Assert.Equal(0, world.Inventory.CountItem(Rock));
    }

    // The survival panel shows the bed's cost as placement takes it: 6 long leaves.
    [Fact]
    public void SurvivalPanelShowsTheLongLeafBedsCostAsPlacementTakesIt()
    {
        World world = Build();
        Give(world.Inventory, LongLeaf, 6);
        Open(world, world.Menu.showsurvivalbuild);
        Assert.Equal("6 x Long Leaf", world.Survival.Resources.text);

        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("LongLeafBed"));
        Assert.Equal(0, world.Inventory.CountItem(LongLeaf));
    }

    // A panel that wakes before the player's placement exists does not throw in Awake.
    [Fact]
    public void PanelWokenBeforeThePlacementDrawsOnceItExists()
    {
        // The panel wakes in a scene with no placement yet; the first tick must print no
        // exception.
        SurvivaBuildUI panel = Wire(Make<SurvivaBuildUI>("EbsUISurvival"));
        Assert.DoesNotContain("Exception", Printed(() => PlayerLoop.Tick(0.02f)));
        Player();
        // The mode text is checked after the second LetsUpdate call, once Player has made the
        // placement.
        panel.LetsUpdate();
        panel.LetsUpdate();
        Assert.Equal("Placement Mode : None", panel.TextControlMode.text);
    }

    // SimpleUI shows each cost as placement takes it: 2 rocks for the stone window, 10 for the
    // stone stair, 6 long leaves for the bed.
    [Fact]
    public void SimplePanelShowsEachCostAsPlacementTakesIt()
    {
        World world = Player();
        Manager(Make("EbsManager"), Piece("Stone Window", 11), Piece("Stone Stair", 12), Piece("LongLeafBed", 30));
        SimpleUI panel = Make<SimpleUI>("SimpleUI");
        panel.gameObject.tag = "EbsSelectedUIPrefab";
        panel.BuildItemsImages = Icons(panel.transform);
        Wire(panel);
        // All four selected-piece texts point at the one SimpleUI label, so it shows the piece of
        // whichever set the placement uses.
        world.Placement.SelectedPrefab = world.Placement.SelectedPrefabstone = world.Placement.SelectedPrefabfurn = world.Placement.SelectedPrefabsurv = panel.TextControlSelectedPrefab;
        world.Placement.enabled = true;
        Press(KeyCode.E);
        Assert.Equal("Validate Action : Mouse0", panel.TextInformationValidatePrefab.text);

        // Each tuple holds the piece name, the item it costs, the cost and the expected cost text,
        // in collection order: 11, 12, 30.
        var pieces = new[] { ("Stone Window", Rock, 2, "2 x Rocks"), ("Stone Stair", Rock, 10, "10 x Rocks"), ("LongLeafBed", LongLeaf, 6, "6 x Long Leaf") };
        foreach (var (name, item, cost, shown) in pieces)
        {
            Assert.Equal("Selected Prefab : " + name, panel.TextControlSelectedPrefab.text);
            Assert.Equal(shown, panel.Resources.text);
            // Exactly the cost is given, so the count must return to zero after each placement.
            Give(world.Inventory, item, cost);
            Press(KeyCode.Mouse0);
            Assert.Equal(1, Placed(name));
            Assert.Equal(0, world.Inventory.CountItem(item));
            // Called directly rather than through Tap, then one tick so the panel shows the next
            // piece before the next pass of the loop.
            world.Placement.rghtarrow();
            PlayerLoop.Tick(0.02f);
        }
    }

    /// <summary>The survival set's selection menu (I) with one entry, the furnace.</summary>
    static UISelectionMenu SelectionMenu(World world)
    {
        // Entry is a prefab with a title, icon and button; the menu lists one slot per item under
        // Content.
        GameObject entry = Prefab("Entry");
        UISelectionMenuSlot slot = entry.AddComponent<UISelectionMenuSlot>();
        slot.Title = Label("Title", entry.transform);
        slot.Icon = Make<Image>("Icon", entry.transform);
        slot.Handle = Button("Handle", entry.transform);
        UISelectionMenu menu = Make<UISelectionMenu>("SelectionMenu", world.Survival.transform);
        menu.Entry = entry;
        menu.Panel = Make("List", menu.transform);
        menu.Content = Make("Content", menu.Panel.transform).transform;
        // Index 1 of the survival collection (LongLeafBed, Furnace) is the furnace.
        EbsPrefab furnace = world.Menu.EbsManagerSurvival.GetComponent<EbsManager>().Collection.Prefabs[1];
        menu.Items = new[] { new UISelectionMenuItem { Prefab = furnace } };
        return menu;
    }

    // I opens the list; a click makes the piece the one to place and closes it.
    [Fact]
    public void SelectionMenuClickMakesThePieceTheOneToPlace()
    {
        World world = Build();
        UISelectionMenu menu = SelectionMenu(world);
        Give(world.Inventory, Rock, 20);

        Tap(world.Menu.ShowBuildMenu);
        Tap(world.Menu.showsurvivalbuild);
        PlayerLoop.Tick(0.02f);
        Assert.False(menu.Panel.activeSelf);
        Press(KeyCode.I);
        Assert.True(menu.Panel.activeSelf);
        UISelectionMenuSlot furnaceEntry = menu.Content.GetChild(0).GetComponent<UISelectionMenuSlot>();
        Assert.Equal("Furnace", furnaceEntry.Title.text);

        // The click is invoked directly on the button, outside a frame.
        furnaceEntry.Handle.onClick.Invoke();
        Assert.False(menu.Panel.activeSelf);
        Press(KeyCode.E);
        Assert.Equal("Selected Prefab : Furnace", world.Survival.TextControlSelectedPrefab.text);
        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Furnace"));
        Assert.Equal(0, world.Inventory.CountItem(Rock));
    }

    // A piece picked in the list while placing shows its own name and cost, and validate charges
    // by them.
    [Fact]
    public void SelectionMenuClickWhilePlacingShowsThePieceAndValidateTakesItsCost()
    {
        World world = Build();
        UISelectionMenu menu = SelectionMenu(world);
        // 20 rocks is exactly the furnace's cost.
        Give(world.Inventory, Rock, 20);
        Open(world, world.Menu.showsurvivalbuild);
        Assert.Equal("Selected Prefab : LongLeafBed", world.Survival.TextControlSelectedPrefab.text);

        Press(KeyCode.I);
        // The click happens while placing, and the shown name and cost must switch from the bed to
        // the furnace at once.
        menu.Content.GetChild(0).GetComponent<UISelectionMenuSlot>().Handle.onClick.Invoke();
        Assert.Equal("Selected Prefab : Furnace", world.Survival.TextControlSelectedPrefab.text);
        Assert.Equal("20 x Rocks", world.Survival.Resources.text);
        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Furnace"));
        Assert.Equal(0, world.Inventory.CountItem(Rock));
    }

    // Each piece's mission check reports its mission when the piece is placed.
    [Theory]
    [InlineData(typeof(MissionCheckFoundationPlaced), "BuildFoundation", 9)]
    [InlineData(typeof(MissionCheckStorageCratePlaced), "BuildStorageCrate", 10)]
    [InlineData(typeof(MissionCheckFirePlaced), "BuildFire", 11)]
    [InlineData(typeof(MissionCheckBedPlaced), "BuildBed", 12)]
    [InlineData(typeof(MissionCheckFurnacePlaced), "BuildFurnace", 13)]
    [InlineData(typeof(MissionCheckPlaceWorkbench), "BuildWorkBench", 14)]
    [InlineData(typeof(MissionCheckPlaceSleepingBag), "BuildSleepingBag", 15)]
    [InlineData(typeof(MissionCheckPlaceChair), "BuildChair", 16)]
    [InlineData(typeof(MissionCheckPlaceTable), "BuildTable", 17)]
    [InlineData(typeof(MissionCheckAnimalTrapPlaced), "BuildAnimalTrap", 18)]
    [InlineData(typeof(MissionCheckFishTrapPlaced), "BuildFishTrap", 19)]
    [InlineData(typeof(MissionCheckFirePlacePlaced), "BuildFirePlace", 20)]
    [InlineData(typeof(MissionCheckTorchStandPlaced), "BuildTorchStand", 21)]
    [InlineData(typeof(MissionCheckCeilingLightPlaced), "BuildCeilingLight", 22)]
    public void PlacedPieceReportsItsMission(Type check, string key, int success)
    {
        CraftingMissions missions = Missions();
        EbsPrefab piece = Piece("Piece", 1);
        // The check is added to the prefab, so every placed copy carries it.
        piece.gameObject.AddComponent(check);
        ThirdPerson(piece);
        PlayerLoop.Tick(0.02f);
        Press(KeyCode.E);
        Press(KeyCode.Mouse0);
        // One more frame after placing, so the check on the placed copy can run.
        PlayerLoop.Tick(0.02f);

        Assert.True(missions.MissionSucces[success].activeSelf);
        // A reported mission stores 2 under its key.
        Assert.Equal(2, PlayerPrefs.GetInt(key));
        Assert.Equal(250, PlayerPrefs.GetInt(CraftingMissions.COINS));
    }

    // A mission done in an earlier run is not reported (nor paid) again.
    [Fact]
    public void MissionDoneEarlierIsNotReportedAgain()
    {
        // The stored 2 marks the bed mission as done before this run starts.
        PlayerPrefs.SetInt("BuildBed", 2);
        CraftingMissions missions = Missions();
        EbsPrefab bed = Piece("Bed", 1);
        bed.gameObject.AddComponent<MissionCheckBedPlaced>();
        ThirdPerson(bed);
        PlayerLoop.Tick(0.02f);
        Press(KeyCode.E);
        Press(KeyCode.Mouse0);
        PlayerLoop.Tick(0.02f);

        Assert.Equal(1, Placed("Bed"));
        Assert.False(missions.MissionSucces[12].activeSelf);
        // No coins means the earlier mission was not paid again.
        Assert.Equal(0, PlayerPrefs.GetInt(CraftingMissions.COINS));
    }

    // DestroyBuilderScripts turns the placed piece into scenery that R cannot remove.
    [Fact]
    public void PieceMadeSceneryCannotBeRemoved()
    {
        EbsPrefab campfire = Piece("Campfire", 1);
        campfire.gameObject.AddComponent<EbsPrefabDetection>();
        // Buildobj points at the piece's own object, so its placed copy is what loses the builder
        // scripts.
        campfire.gameObject.AddComponent<DestroyBuilderScripts>().Buildobj = campfire.gameObject;
        ThirdPerson(campfire);
        PlayerLoop.Tick(0.02f);
        Press(KeyCode.E);
        Press(KeyCode.Mouse0);
        // One frame after placing, so DestroyBuilderScripts can act on the placed copy.
        PlayerLoop.Tick(0.02f);
        GameObject placed = GameObject.Find("Campfire");
        Assert.NotNull(placed);
        // Placed would count 0 here, since it looks for EbsPrefab components; GameObject.Find
        // still finds the object by name.
        Assert.Null(placed.GetComponent<EbsPrefab>());

        Press(KeyCode.R);
        Press(KeyCode.Mouse0);
        // With no EbsPrefab left, destruction mode has nothing to remove.
        Assert.NotNull(GameObject.Find("Campfire"));
    }

    /// <summary>One run of the game: the third-person set-up with its storage; network adds
    /// the UNet storage and handlers.</summary>
    static EbsStorage Run(bool network)
    {
        ThirdPerson(Piece("Wood Foundation", 1), Piece("Wood Wall", 2));
        GameObject go = Make("Storage");
        EbsStorage storage = go.AddComponent<EbsStorage>();
        // The network case adds UNetHandlers and a UNetEbsStorage that points at the same
        // EbsStorage.
        if (network)
        {
            go.AddComponent<UNetHandlers>();
            go.AddComponent<UNetEbsStorage>().Storage = storage;
        }
        // One frame so the storage and handlers start and load what was saved before.
        PlayerLoop.Tick(0.02f);
        return storage;
    }

    static void PlaceWallThenQuit()
    {
        // Yaw 90 aims the ray at (1.6, 0, 0) and gives the wall a 90-degree yaw, which the next
        // run checks.
        Camera.main.transform.rotation = Quaternion.Euler(45f, 90f, 0f);
        Press(KeyCode.E);
        Input.SetAxis("Mouse ScrollWheel", 1f);
        PlayerLoop.Tick(0.02f);
        Input.SetAxis("Mouse ScrollWheel", 0f);
        Press(KeyCode.Mouse0);
        Assert.Equal(1, Placed("Wood Wall"));
        // The run ends with Quit, then the loop is reset and Clear is called, so the next Run
        // starts over.
        Application.Quit();
        PlayerLoop.Reset();
        Clear();
    }

    // The pieces placed in one run are there again in the next, where they were.
    [Fact]
    public void PlacedPiecesAreThereAgainInTheNextRun()
    {
        Run(false);
        PlaceWallThenQuit();

        // The second run places nothing, so the wall can only come from what the first run saved.
        Run(false);
        Assert.Equal(1, Placed("Wood Wall"));
        Transform wall = GameObject.Find("Wood Wall").transform;
        Assert.True(Vector3.Distance(new Vector3(1.6f, 0f, 0f), wall.position) < 0.01f);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0f, 90f, 0f), wall.rotation) < 0.1f);
    }

    // On the network host each loaded piece becomes a network entity, placed once.
    [Fact]
    public void NetworkHostRecordsEachLoadedPieceWithoutPlacingItTwice()
    {
        Run(true);
        PlaceWallThenQuit();

        Run(true);
        // Exactly one EbsPrefab, with Id 2, means the loaded wall was not placed a second time.
        Assert.Equal(2, Assert.Single(UnityEngine.Object.FindObjectsOfType<EbsPrefab>()).Id);
        // Exactly one network entity, with the wall's Id and position.
        EntityData entity = Assert.Single(UnityEngine.Object.FindObjectOfType<UNetHandlers>().NetworkEntities);
        Assert.Equal(2, entity.Id);
        Assert.True(Vector3.Distance(new Vector3(1.6f, 0f, 0f), entity.Position) < 0.01f);
    }

    // The terrain helpers keep the grass layers and put them back when the game quits.
    [Fact]
    public void TerrainGrassCutInPlayIsRestoredOnQuit()
    {
        var keepers = new List<(Terrain terrain, Action<Vector3> cut)>();
        foreach (bool second in new[] { false, true })
        {
            Terrain terrain = Make<Terrain>("Terrain" + second);
            terrain.terrainData = new TerrainData { detailPrototypes = new[] { new DetailPrototype() } };
            // A 16 by 16 grid with every cell set to 1; index i fills row i / 16 and column i %
            // 16, covering all 256 cells.
            int[,] grass = new int[16, 16];
            for (int i = 0; i < grass.Length; i++)
                grass[i / 16, i % 16] = 1;
            terrain.terrainData.SetDetailLayer(0, 0, 0, grass);
            // The first terrain is kept by EbsTerrain and the second by EbsTerrain2, so both
            // helpers are checked the same way.
            if (second)
            {
                EbsTerrain2 keeper = Make<EbsTerrain2>("EbsTerrain2");
                keeper.ActiveTerrain = terrain;
                keepers.Add((terrain, p => keeper.RemoveGrassToPosition(p, 3f)));
            }
            else
            {
                EbsTerrain keeper = Make<EbsTerrain>("EbsTerrain");
                keeper.ActiveTerrain = terrain;
                keepers.Add((terrain, p => keeper.RemoveGrassToPosition(p, 3f)));
            }
        }
        // One frame so both keepers start and keep the grass before any cut.
        PlayerLoop.Tick(0.02f);

        foreach (var (terrain, cut) in keepers)
        {
            // A cut of radius 3 at (500, 0, 500) must clear the middle cell [8, 8].
            cut(new Vector3(500f, 0f, 500f));
            Assert.Equal(0, terrain.terrainData.GetDetailLayer(0, 0, 16, 16, 0)[8, 8]);
        }
        // After Quit every cell of both terrains must be back to 1, including the one that was
        // cut.
        Application.Quit();
        foreach (var (terrain, cut) in keepers)
            foreach (int cell in terrain.terrainData.GetDetailLayer(0, 0, 16, 16, 0))
                Assert.Equal(1, cell);
    }

    // While a preview exists the areas show as see-through spheres, green where building
    // is allowed, red where not; they have no collider, so the piece still lands on the ground.
    [Fact]
    public void AreasShowWhileAPreviewExists()
    {
        ThirdPerson(Piece("Wood Wall", 2));
        EbsArea allowed = Make<EbsArea>("Camp");
        // The allowed area is centred where the camera aims, with radius 4.
        allowed.transform.position = Aimed;
        allowed.Radius = 4f;
        EbsArea forbidden = Make<EbsArea>("Road");
        forbidden.transform.position = new Vector3(20f, 0f, 20f);
        forbidden.AllowPlacement = false;
        EbsSceneVirtualizer virtualizer = Make<EbsSceneVirtualizer>("Virtualizer");
        // Not virtualized on start, so the virtualizer does nothing until the preview virtualizer
        // acts.
        virtualizer.VirtualizeOnStart = false;
        virtualizer.PreviewMaterial = new Material((Shader)null);
        virtualizer.gameObject.AddComponent<EbsPreviewVirtualizer>();
        PlayerLoop.Tick(0.02f);
        // No spheres before a preview exists.
        Assert.Equal(0, allowed.transform.childCount);

        Press(KeyCode.E);
        Transform sphere = allowed.transform.GetChild(0);
        // The colours are given with 255 for full green or red and 0.5 alpha.
        Assert.Equal(new Color(0, 255f, 0, 0.5f), sphere.GetComponent<Renderer>().materials[0].color);
        Assert.Equal(new Color(255f, 0, 0, 0.5f), forbidden.transform.GetChild(0).GetComponent<Renderer>().materials[0].color);
        // The sphere's local scale equals the radius, 4 on each axis.
        Assert.Equal(new Vector3(4f, 4f, 4f), sphere.localScale);

        Press(KeyCode.Mouse0);
        // The sphere has no collider, so the ray still meets the ground at Aimed.
        Assert.True(Vector3.Distance(Aimed, GameObject.Find("Wood Wall").transform.position) < 0.01f);

        Press(KeyCode.Mouse1);
        // Cancel removes the preview, and with it the spheres under both areas.
        Assert.Equal(0, allowed.transform.childCount);
        Assert.Equal(0, forbidden.transform.childCount);
    }
}
