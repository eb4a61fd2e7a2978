// The scenes' contents, as the scene files would hold them: objects, tags, components and the
// references the Inspector sets. Prefabs sit under an inactive "Prefabs" object, so they stay out
// of play until a script instantiates them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static readonly Dictionary<string, Button> s_Buttons = new Dictionary<string, Button>();

    public static void Build(string scene)
    {
        s_Buttons.Clear();
        if (scene == "HuntingForrest")
            HuntingForrest();
    }

    /// <summary>The player's click on a named button.</summary>
    public static void Click(string button)
    {
        s_Buttons[button].onClick.Invoke();
    }

    /// <summary>The player walking into (or out of) a trigger, as Unity's physics reports it.</summary>
    public static void Walk(string trigger, bool enter)
    {
        Collider player = GameObject.FindWithTag("Player").GetComponent<Collider>();
        GameObject.Find(trigger).SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", player, SendMessageOptions.DontRequireReceiver);
    }

    static GameObject Make(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent, false);
        return go;
    }

    static Text Label(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<RectTransform>();
        return go.AddComponent<Text>();
    }

    static Button MakeButton(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Image>();
        Button button = go.AddComponent<Button>();
        s_Buttons[name] = button;
        return button;
    }

    static void HuntingForrest()
    {
        Transform prefabs = Make("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        GameObject level = Make("Level", prefabs);
        Make("Terrain", level.transform).AddComponent<Terrain>().terrainData = new TerrainData();

        GameObject player = Make("AdvancedPlayerMobile");
        player.tag = "Player";
        player.AddComponent<CharacterController>().enabled = false;
        SavePlayer save = player.AddComponent<SavePlayer>();
        save.AdvancedPlayerMobile = player;
        save.playerpos = Make("PlayerStart");

        GameObject canvas = Make("GameCanvas");
        canvas.tag = "GameCanvas";
        canvas.AddComponent<RectTransform>();
        GameObject messages = Make("PlayerMessages", canvas.transform);
        messages.AddComponent<Image>().enabled = false;
        CraftingAndHealthMsgs msgs = canvas.AddComponent<CraftingAndHealthMsgs>();
        msgs.PlayerMessages = messages;
        msgs.MsgText = Label("MsgText", messages.transform);

        GameObject inventory = Make("Inventory", canvas.transform);
        inventory.SetActive(false);
        GameObject countdown = Make("StartingText", canvas.transform);
        countdown.SetActive(false);
        Enableinv enable = canvas.AddComponent<Enableinv>();
        enable.inv = inventory;
        enable.player = player;
        enable.txt = countdown;
        enable.Starttxt = Label("Starttxt", countdown.transform);

        GameStart start = Make("GameStart").AddComponent<GameStart>();
        Button startButton = MakeButton("StartButton", canvas.transform);
        start.startgame = startButton.gameObject;
        startButton.onClick.AddListener(start.strtgame);
        startButton.onClick.AddListener(enable.startplayer);

        GameObject sign = Make("CampSign");
        sign.AddComponent<BoxCollider>().isTrigger = true;
        AnyObjectInfoTrigger info = sign.AddComponent<AnyObjectInfoTrigger>();
        info.ShowInfo = "Old camp: search the crates";
        info.Hidenfo = "";

        GameObject loadingCamera = Make("LoadingCamera");
        SceneStart sceneStart = Make("SceneStart").AddComponent<SceneStart>();
        sceneStart.thisobj = sceneStart.gameObject;
        sceneStart.Level = level;
        sceneStart.SceneObjectsToEnable = new GameObject[0];
        sceneStart.SceneObjectsToDisable = new[] { loadingCamera };
    }
}
