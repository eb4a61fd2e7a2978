// Building: the build menu on the HUD with its four sets (wood, stone, furniture, survival), each
// a panel and a manager prefab whose catalogue the placement on the player's camera places from;
// the selection menu of the survival set; a clearing to build on, with a wood pile whose loot is
// planks; and a tent whose zip the hand key opens and shuts (BasicInteraction on the camera).
using System.Reflection;
using EasyBuildSystem.Scripts.Internal;
using EasyBuildSystem.Scripts.Internal.Components.Collection;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using UnityEngine;
using UnityEngine.UI;
using static Scene;

public static partial class Scenes
{
    /// <summary>The middle of the clearing by the player's start, where the player builds.</summary>
    static readonly Vector3 BuildingSite = new Vector3(-40f, 0f, 30f);

    static partial void BuildBuilding(GameScene game)
    {
        // The level's flat clearing: the ground the placement's ray meets.
        GameObject level = Object.FindObjectOfType<SceneStart>().Level;
        BoxCollider clearing = Make<BoxCollider>("Clearing", level.transform);
        clearing.transform.position = BuildingSite;
        clearing.size = new Vector3(20f, 0f, 20f);

        // A wood pile: chopped down, it leaves planks that go into the inventory (AddPlanksInventory).
        GameObject loot = Prefab("WoodPlanksLoot");
        loot.AddComponent<AddPlanksInventory>().Plank = game.Items["Wood Plank"];
        vp_DamageHandler pile = Make<vp_DamageHandler>("WoodPile");
        pile.gameObject.AddComponent<BoxCollider>();
        pile.transform.position = BuildingSite + new Vector3(-2f, 0.5f, 0f);
        pile.CurrentHealth = 30f;
        pile.DeathSpawnObjects = new[] { loot };

        // The placement on the player's camera, off until a set opens; the hand key's interaction.
        GameObject camera = game.Player.transform.Find("FPSCamera").gameObject;
        EbsFirstPersonPlacement placement = camera.AddComponent<EbsFirstPersonPlacement>();
        placement.enabled = false;
        BasicInteraction interaction = camera.GetComponent<BasicInteraction>() ?? camera.AddComponent<BasicInteraction>();
        interaction.Layers = 1;

        // The build menu: the HUD's "BuildMenu" (shown with the builder's hammer) holds the build
        // button, the radial menu of the four sets and the close button of an open set.
        GameObject buildMenu = game.Canvas.GetComponent<WeaponsToolsChecker>().bmenu;
        BuildModeController menu = buildMenu.AddComponent<BuildModeController>();
        menu.FPSCamera = camera;
        menu.player = game.Player;
        menu.BuilderArm = Make("BuilderArm", camera.transform);
        menu.BuilderArm.SetActive(false);
        Button("BuildButton", buildMenu.transform, menu.ShowBuildMenu);
        menu.RadiulMenu = Make("RadialMenu", buildMenu.transform);
        Transform radial = menu.RadiulMenu.transform;
        Button("WoodSetButton", radial, menu.showwoodbuild);
        Button("StoneSetButton", radial, menu.showstonebuild);
        Button("FurnitureSetButton", radial, menu.showfurniturebuild);
        Button("SurvivalSetButton", radial, menu.showsurvivalbuild);
        Button("RadialCloseButton", radial, menu.CloseBuildMenu);
        menu.RadiulMenu.SetActive(false);
        menu.MenuButtons = new[] { Button("BuildCloseButton", buildMenu.transform, menu.CloseBuildMenu).gameObject };
        menu.MenuButtons[0].SetActive(false);

        WoodBuildUI wood = BuildingPanel<WoodBuildUI>(game, "Wood", 23, placement, menu.BacktoMenuWoodBuild);
        StoneBuildUi stone = BuildingPanel<StoneBuildUi>(game, "Stone", 33, placement, menu.BacktoMenuStoneBuild);
        FurnitureBuildUI furniture = BuildingPanel<FurnitureBuildUI>(game, "Furniture", 12, placement, menu.BacktoMenuFurnitureBuild);
        SurvivaBuildUI survival = BuildingPanel<SurvivaBuildUI>(game, "Survival", 9, placement, menu.BacktoMenuSurvivalBuild);
        menu.EbsUIWoodBuild = wood.gameObject;
        menu.EbsUIStoneBuild = stone.gameObject;
        menu.EbsUIFurnitureBuild = furniture.gameObject;
        menu.EbsUISurvival = survival.gameObject;
        placement.SelectedPrefab = wood.TextControlSelectedPrefab;
        placement.SelectedPrefabstone = stone.TextControlSelectedPrefab;
        placement.SelectedPrefabfurn = furniture.TextControlSelectedPrefab;
        placement.SelectedPrefabsurv = survival.TextControlSelectedPrefab;

        // Each set's manager, instantiated when the set opens: its catalogue, named as placement names the pieces.
        menu.EbsManagerWoodBuild = BuildingSet("WoodBuildManager", ("Wood Foundation", 1), ("Wood Wall", 2), ("Wood Floor", 3), ("Wood Door", 4));
        menu.EbsManagerStoneBuild = BuildingSet("StoneBuildManager", ("Stone Foundation", 10), ("Stone Wall", 11), ("Stone Window", 12));
        menu.EbsManagerFurnitureBuild = BuildingSet("FurnitureBuildManager", ("Storage Crate", 20), ("Wood Bed", 21), ("Chair", 22), ("Table", 23));
        menu.EbsManagerSurvival = BuildingSet("SurvivalBuildManager", ("Campfire", 30), ("LongLeafBed", 31), ("Furnace", 32));
        Wire(menu);

        // The survival set's selection menu (I): one entry per piece; a click selects it.
        GameObject entry = Prefab("SelectionEntry");
        UISelectionMenuSlot slot = entry.AddComponent<UISelectionMenuSlot>();
        slot.Title = Label("EntryTitle", entry.transform);
        slot.Icon = Make<Image>("EntryIcon", entry.transform);
        slot.Handle = Button("EntryHandle", entry.transform);
        UISelectionMenu selection = Make<UISelectionMenu>("SelectionMenu", survival.transform);
        selection.Entry = entry;
        selection.Panel = Make("SelectionList", selection.transform);
        selection.Content = Make("SelectionContent", selection.Panel.transform).transform;
        var pieces = menu.EbsManagerSurvival.GetComponent<EbsManager>().Collection.Prefabs;
        selection.Items = pieces.ConvertAll(piece => new UISelectionMenuItem { Prefab = piece }).ToArray();

        // The foundation mission's success panel is closed with its button (the game pauses on it).
        Button("FoundationMissionCloseButton", game.Missions.MissionSucces[9].transform, game.Missions.Close);

        // A tent by the clearing: the hand key opens its zip, and shuts it.
        TentDoor tent = Make<TentDoor>("Tent");
        tent.transform.position = BuildingSite + new Vector3(2f, 1f, 0f);
        tent.gameObject.AddComponent<BoxCollider>();
        tent.gameObject.AddComponent<GetItemName>().ItemName = "Tent";
        tent.TentZipDoor = Sound("TentZip", tent.transform);
        tent.DoorOpenPos = Make("TentZipOpen", tent.transform);
        tent.DoorOpenPos.transform.rotation = Quaternion.Euler(0f, 0f, 120f);
        tent.DoorClosedPos = Make("TentZipClosed", tent.transform);
    }

    static partial void PlayBuilding(GameScene game)
    {
        Transform player = game.Player.transform;
        Transform eye = player.Find("FPSCamera");
        Vector3 from = player.position;
        Quaternion facing = player.rotation, look = eye.localRotation;

        Say("the player walks to the clearing and chops the wood pile with the axe");
        player.position = BuildingSite + Vector3.up;
        player.rotation = Quaternion.identity;
        eye.localRotation = Quaternion.identity;
        Play(0.1f);
        GameObject pile = GameObject.Find("WoodPile");
        for (int blow = 0; blow < 3; blow++)
        {
            // A blow of the axe, as the weapon reports a hit.
            pile.SendMessage("Damage", 10f);
            Play(0.5f);
        }

        Say("the player opens the build menu and the wood set, looks down at the ground and presses E");
        eye.localRotation = Quaternion.Euler(45f, 0f, 0f);
        Click("BuildButton");
        Play(0.1f);
        Click("WoodSetButton");
        Play(0.1f);
        Press(KeyCode.E);
        Say("the player places the foundation (Mouse0)");
        Press(KeyCode.Mouse0);
        Say("foundations on the clearing: " + BuildingPlaced("Wood Foundation") + "; the foundation mission's panel: "
            + (game.Missions.MissionSucces[9].activeSelf ? "shown" : "not shown"));
        Click("FoundationMissionCloseButton");
        Play(0.1f);

        Say("the player cancels (Mouse1), switches to destruction (R) and removes the foundation (Mouse0)");
        Press(KeyCode.Mouse1);
        Press(KeyCode.R);
        Press(KeyCode.Mouse0);
        Play(0.1f);
        Say("foundations on the clearing: " + BuildingPlaced("Wood Foundation"));

        Say("the player goes back to the sets, opens the survival set, lists it (I) and picks the furnace");
        Click("WoodBackButton");
        Play(0.1f);
        Click("SurvivalSetButton");
        Play(0.1f);
        Press(KeyCode.I);
        foreach (UISelectionMenuSlot slot in Object.FindObjectsOfType<UISelectionMenuSlot>())
            if (slot.Title.text == "Furnace")
                slot.Handle.onClick.Invoke();
        Press(KeyCode.E);
        Click("BuildCloseButton");
        Play(0.1f);

        Say("the player turns to the tent and presses the hand key (E) twice");
        BasicInteraction hand = eye.GetComponent<BasicInteraction>();
        bool handWasOn = hand.enabled;
        hand.enabled = true;
        eye.localRotation = Quaternion.Euler(0f, 90f, 0f);
        Play(0.1f);
        TentDoor tent = Object.FindObjectOfType<TentDoor>();
        Press(KeyCode.E);
        Say("the tent's zip is " + (tent.open ? "open" : "shut"));
        Press(KeyCode.E);
        Say("the tent's zip is " + (tent.open ? "open" : "shut"));
        hand.enabled = handWasOn;

        Say("the player looks back at the clearing and walks back");
        eye.localRotation = Quaternion.Euler(45f, 0f, 0f);
        Play(0.1f);
        eye.localRotation = look;
        player.rotation = facing;
        player.position = from;
    }

    /// <summary>A set's panel: tagged for the placement to refresh, with its texts, an icon per piece the
    /// panel knows (the highest index it shows, plus one) and its back button.</summary>
    static T BuildingPanel<T>(GameScene game, string set, int pieces, EbsFirstPersonPlacement placement,
        UnityEngine.Events.UnityAction back) where T : Component
    {
        GameObject panel = Make(set + "BuildPanel", game.Canvas.transform);
        panel.tag = "EbsSelectedUIPrefab";
        T ui = panel.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
            if (field.FieldType == typeof(Text))
                field.SetValue(ui, Label(set + field.Name.Replace("TextControl", "").Replace("TextInformation", ""), panel.transform));
        GameObject[] icons = new GameObject[pieces];
        for (int i = 0; i < icons.Length; i++)
            icons[i] = Make(set + "Icon" + i, panel.transform);
        typeof(T).GetField("BuildItemsImages").SetValue(ui, icons);
        typeof(T).GetField("thescript").SetValue(ui, placement);
        Button(set + "BackButton", panel.transform, back);
        Wire(ui);
        panel.SetActive(false);
        return ui;
    }

    /// <summary>A set's manager prefab, tagged "BuildManager", with its catalogue of pieces.</summary>
    static GameObject BuildingSet(string name, params (string Name, int Id)[] pieces)
    {
        GameObject manager = Prefab(name);
        manager.tag = "BuildManager";
        EbsCollection collection = ScriptableObject.CreateInstance<EbsCollection>();
        foreach ((string pieceName, int id) in pieces)
        {
            GameObject piece = Prefab(pieceName);
            piece.AddComponent<BoxCollider>();
            EbsPrefab prefab = piece.AddComponent<EbsPrefab>();
            prefab.Id = id;
            prefab.Name = pieceName;
            collection.Prefabs.Add(prefab);
        }
        manager.AddComponent<EbsManager>().Collection = collection;
        return manager;
    }

    static int BuildingPlaced(string name)
    {
        int count = 0;
        foreach (EbsPrefab piece in Object.FindObjectsOfType<EbsPrefab>())
            if (piece.name == name)
                count++;
        return count;
    }

}
