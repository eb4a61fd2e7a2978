/*
 * Drives three start-up components through a simulated player loop and checks time, object
 * activation and saved preferences. GameStart holds the game clock until its button is clicked.
 * SceneStart spawns a level on a delay and then swaps which scene objects are active. SavePlayer
 * round-trips a position through PlayerPrefs and can reset it to a marker. Each test builds its
 * own objects and advances time with PlayerLoop.Run or Tick.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class StartTests : GameTest
{
    [Fact]
    public void GameStartHoldsTimeUntilTheStartButton()
    {
        GameStart start = Make<GameStart>("GameStart");
        start.startgame = new GameObject("StartButton");
        Button button = start.startgame.AddComponent<Button>();
        // The listener is added by hand, so clicking the button is the only way strtgame runs in
        // this test.
        button.onClick.AddListener(start.strtgame);

        PlayerLoop.Run(0.1f);
        // held is read only after the first run has let GameStart stop the clock, so the next
        // assertions check that a whole second of frames adds nothing to Time.time.
        float held = Time.time;
        PlayerLoop.Run(1f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(held, Time.time);

        button.onClick.Invoke();
        PlayerLoop.Run(1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(start.startgame.activeSelf);
        // Checked as a bound rather than an exact value: after the click, one second of frames
        // must have advanced Time.time past 0.9.
        Assert.True(Time.time > 0.9f);
    }

    [Fact]
    public void SceneStartSpawnsTheLevelThenSwapsTheObjectSets()
    {
        GameObject prefabs = new GameObject("Prefabs");
        // The parent is inactive, so GameObject.Find, which sees only active objects, can never
        // return the Level template; only a spawned Level(Clone) can match.
        prefabs.SetActive(false);
        GameObject level = new GameObject("Level");
        level.transform.SetParent(prefabs.transform);
        GameObject loading = new GameObject("LoadingCamera");
        GameObject player = new GameObject("Player");
        player.SetActive(false);
        SceneStart start = Make<SceneStart>("SceneStart");
        start.thisobj = start.gameObject;
        start.Level = level;
        start.SceneObjectsToEnable = new[] { player };
        start.SceneObjectsToDisable = new[] { loading };

        PlayerLoop.Run(1.9f);
        // Spawning is expected between 1.9 s and 2.1 s, and the player must still be off when the
        // level appears.
        Assert.Null(GameObject.Find("Level(Clone)"));
        PlayerLoop.Run(0.2f);
        Assert.NotNull(GameObject.Find("Level(Clone)"));
        Assert.False(player.activeSelf);

        // Two more seconds bring the swap: the enable list is on, the disable list is off, and
        // SceneStart has disabled itself.
        PlayerLoop.Run(2f);
        Assert.True(player.activeSelf);
        Assert.False(loading.activeSelf);
        Assert.False(start.enabled);
    }

    [Fact]
    public void SavePlayerPutsThePlayerBackAndDeleteSaveMovesItToTheStart()
    {
        SavePlayer save = Make<SavePlayer>("AdvancedPlayerMobile");
        save.AdvancedPlayerMobile = save.gameObject;
        save.playerpos = new GameObject("StartMarker");
        save.playerpos.transform.position = new Vector3(5f, 1f, 5f);
        // One frame lets SavePlayer run its start-up before any position is set.
        PlayerLoop.Tick(0.02f);

        save.transform.position = new Vector3(120f, 3f, -40f);
        save.SavePosition();
        save.transform.position = Vector3.zero;
        save.LoadPosition();
        Assert.Equal(new Vector3(120f, 3f, -40f), save.transform.position);
        // X is stored under the AdvancedPlayerMobileX key; deletesave removes that key and moves
        // the player to playerpos.
        Assert.Equal(120f, PlayerPrefs.GetFloat("AdvancedPlayerMobileX"));

        save.deletesave();
        Assert.Equal(new Vector3(5f, 1f, 5f), save.transform.position);
        Assert.False(PlayerPrefs.HasKey("AdvancedPlayerMobileX"));
    }
}
