// The game's scenes, created when SceneManager raises sceneLoaded, as Unity loads them from the
// scene files.
using UnityEngine;
using UnityEngine.UI;
using static Scene;

public static class Scenes
{
    public static void Build(string scene)
    {
        Clear();
        if (scene == "HuntingForrest")
            HuntingForrest();
    }

    static void HuntingForrest()
    {
        GameObject level = Prefab("Level");
        Make<Terrain>("Terrain", level.transform).terrainData = new TerrainData();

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

        GameStart start = Make<GameStart>("GameStart");
        start.startgame = Button("StartButton", canvas.transform, start.strtgame, enable.startplayer).gameObject;

        GameObject sign = Make("CampSign");
        sign.AddComponent<BoxCollider>().isTrigger = true;
        AnyObjectInfoTrigger info = sign.AddComponent<AnyObjectInfoTrigger>();
        info.ShowInfo = "Old camp: search the crates";
        info.Hidenfo = "";

        SceneStart sceneStart = Make<SceneStart>("SceneStart");
        sceneStart.thisobj = sceneStart.gameObject;
        sceneStart.Level = level;
        sceneStart.SceneObjectsToEnable = new GameObject[0];
        sceneStart.SceneObjectsToDisable = new[] { Make("LoadingCamera") };
    }
}
