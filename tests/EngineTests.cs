using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>The engine rules the start's jobs rest on, shown through the game's scripts.</summary>
public class EngineTests : GameTest
{
    [Fact]
    public void StartRunsBeforeTheFirstUpdate()
    {
        // GameStart's Update holds time only once its Start has set GamePaused.
        Make<GameStart>("GameStart");
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void WaitForSecondsIsFrozenUnderTimeScaleZero()
    {
        GameStart start = Make<GameStart>("GameStart");
        start.startgame = new GameObject("StartButton");
        SpawnScene spawn = Make<SpawnScene>("SpawnScene");
        spawn.thisobj = new GameObject("World");
        spawn.thisobj.transform.SetParent(new GameObject("Prefabs").transform);
        spawn.thisobj.transform.parent.gameObject.SetActive(false);

        PlayerLoop.Run(5f);
        Assert.Null(GameObject.Find("World(Clone)"));

        start.strtgame();
        PlayerLoop.Run(2.1f);
        Assert.NotNull(GameObject.Find("World(Clone)"));
    }

    [Fact]
    public void DestroyedObjectReadsAsNullAfterTheFrame()
    {
        DestroyEffect effect = Make<DestroyEffect>("Smoke");
        GameObject go = effect.gameObject;
        PlayerLoop.Tick(0.02f);

        Input.SetKey(KeyCode.Z, true);
        PlayerLoop.Tick(0.02f);
        Assert.True(go == null);
        Assert.False(effect);
        Assert.Null(GameObject.Find("Smoke"));
    }

    [Fact]
    public void InstantiateCopiesFieldsAndPointsInnerReferencesAtTheClones()
    {
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        CraftingAndHealthMsgs msgs = new GameObject("GameCanvas").AddComponent<CraftingAndHealthMsgs>();
        msgs.transform.SetParent(prefabs.transform);
        msgs.PlayerMessages = new GameObject("PlayerMessages");
        msgs.PlayerMessages.AddComponent<Image>().enabled = false;
        msgs.PlayerMessages.transform.SetParent(msgs.transform);
        msgs.MsgText = msgs.PlayerMessages.AddComponent<Text>();
        msgs.invehicle = true;

        CraftingAndHealthMsgs clone = Object.Instantiate(msgs);
        Assert.Equal("GameCanvas(Clone)", clone.name);
        Assert.True(clone.invehicle);
        Assert.NotSame(msgs.PlayerMessages, clone.PlayerMessages);
        Assert.Same(clone.transform, clone.PlayerMessages.transform.parent);
        Assert.Same(clone.PlayerMessages.GetComponent<Text>(), clone.MsgText);

        clone.Sulferloot();
        Assert.Equal("You Found 5 x Sulfer", clone.MsgText.text);
        Assert.Equal("", msgs.MsgText.text);
        Assert.True(clone.PlayerMessages.GetComponent<Image>().enabled);
    }
}
