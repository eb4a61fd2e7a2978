/*
 * Drives the mission canvas from outside and checks what each mission report leaves behind. Each
 * test builds the canvas with Missions() and adds whatever reports a mission: a trigger, a placed
 * piece, a sent message or a treasure pot. It then advances frames with PlayerLoop and reads the
 * saved coins and keys in PlayerPrefs, the success panels and the summary ticks. A finished
 * mission is expected to store 2 under its key, pay its reward once and show its success panel
 * until Close. After that, the summary lists the mission by its index. PlayerPrefs is the state
 * that links reports, reloads and the tests' starting values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The missions, from the scripts that report them to the summary panel.</summary>
public class MissionTests : GameTest
{
    // The mission canvas as the scene holds it: tagged "missioncanvas", 26 hidden success panels and
    // summary ticks, the info and summary panels hidden.
    static CraftingMissions Missions()
    {
        // The canvas carries 26 success panels and 26 ticks, so mission indices in these tests run
        // from 0 to 25.
        CraftingMissions missions = Make<CraftingMissions>("GameCanvas");
        missions.tag = "missioncanvas";
        missions.MissionSucces = Hidden("MissionSuccess", 26);
        missions.CompleteTicks = Hidden("Tick", 26);
        // InfoPanel and Missions are not assigned here but are used right after Wire, so hiding
        // them has to follow it.
        Wire(missions);
        missions.InfoPanel.SetActive(false);
        missions.Missions.SetActive(false);
        // One frame runs the canvas's start-up before any test reports a mission, so start-up
        // reads only the prefs set before Missions() was called.
        PlayerLoop.Tick(0.02f);
        return missions;
    }

    /// <summary>
    /// Makes count objects named name0, name1 and so on, all inactive. Hidden("Tick", 26) gives
    /// Tick0 to Tick25, so any active one was switched on by the code under test.
    /// </summary>
    static GameObject[] Hidden(string name, int count)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = Make(name + i);
            objects[i].SetActive(false);
        }
        return objects;
    }

    static int Coins => PlayerPrefs.GetInt("PLAYER_COINS");

    // The summary's ticks that are shown, as their indices.
    static string Ticks(CraftingMissions missions)
    {
        // Opens the summary first, then joins the indices of the active ticks with commas: ticks 0
        // and 1 active give "0,1", and no active ticks give an empty string.
        missions.OpenMissionSummary();
        List<int> shown = new List<int>();
        for (int i = 0; i < missions.CompleteTicks.Length; i++)
            if (missions.CompleteTicks[i].activeSelf)
                shown.Add(i);
        return string.Join(",", shown);
    }

    static FindBanditCampTrigger BanditCamp(CraftingMissions missions)
    {
        // The box collider lets the trigger receive OnTriggerEnter. ThisObj is the camp itself,
        // which is why the tests read camp.gameObject.activeSelf to see the camp removed.
        FindBanditCampTrigger camp = Make<FindBanditCampTrigger>("BanditCamp");
        camp.gameObject.AddComponent<BoxCollider>();
        camp.GameCanvas = missions.gameObject;
        camp.ThisObj = camp.gameObject;
        return camp;
    }

    static Collider Visitor(string tag)
    {
        // The tag is all the triggers look at, so a bare object with a collider is enough to act
        // as a player, a boat or an enemy.
        GameObject visitor = Make(tag);
        visitor.tag = tag;
        return visitor.AddComponent<BoxCollider>();
    }


    [Fact]
    public void WalkingIntoTheBanditCampCompletesItsMissionAndTheSummaryTicksIt()
    {
        CraftingMissions missions = Missions();
        FindBanditCampTrigger camp = BanditCamp(missions);
        Visitor("Player");
        PlayerLoop.Tick(0.02f);

        // Coins start at zero here, so the 1000 checked next is the whole reward. A timeScale of 0
        // means the success panel pauses the game.
        Walk("BanditCamp", true);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(1000, Coins);
        Assert.Equal(2, PlayerPrefs.GetInt("FindBanditCamp"));
        Assert.True(missions.MissionSucces[0].activeSelf);
        Assert.False(camp.gameObject.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        // Close hides the panel and restores timeScale 1. No crate was opened, so the treasure
        // counter still reads 0/14.
        missions.Close();
        PlayerLoop.Tick(0.02f);
        Assert.False(missions.MissionSucces[0].activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("0", Ticks(missions));
        Assert.Equal("0/14", missions.TreasureCratesFoundText.text);
    }

    [Theory]
    [InlineData("Boat", 1000)]
    [InlineData("Enemy", 0)]
    public void TheBanditCampIsAlsoFoundByBoatButNotByOthers(string visitor, int paid)
    {
        CraftingMissions missions = Missions();
        FindBanditCampTrigger camp = BanditCamp(missions);
        PlayerLoop.Tick(0.02f);

        // The message goes straight to the trigger, so only the visitor's tag decides the outcome.
        // A Boat pays 1000 and removes the camp, while an Enemy pays 0 and leaves it active, which
        // is what paid == 0 checks.
        camp.SendMessage("OnTriggerEnter", Visitor(visitor));
        Assert.Equal(paid, Coins);
        Assert.Equal(paid == 0, camp.gameObject.activeSelf);
    }

    [Fact]
    public void AMissionDoneInAnEarlierSessionPaysNothingAgain()
    {
        // A stored 2 counts as already done. The camp hides itself at start-up, and both reports
        // pay nothing and show no panel, yet the summary ticks both as "0,1".
        PlayerPrefs.SetInt("FindBanditCamp", 2);
        PlayerPrefs.SetInt("KillStag", 2);
        PlayerPrefs.SetInt("PLAYER_COINS", 1500);
        CraftingMissions missions = Missions();
        FindBanditCampTrigger camp = BanditCamp(missions);
        PlayerLoop.Tick(0.02f);
        Assert.False(camp.gameObject.activeSelf);

        missions.BanditCampFound();
        missions.KillAStag();
        Assert.Equal(1500, Coins);
        Assert.False(missions.MissionSucces[0].activeSelf);
        Assert.False(missions.MissionSucces[1].activeSelf);
        Assert.Equal("0,1", Ticks(missions));
    }

    // The build system, the campfire and the placed pieces report these when their object starts.
    [Theory]
    [InlineData(typeof(MissionCheckChopTree), "ChopTree", 7)]
    [InlineData(typeof(MissionCheckBreakRock), "MineRock", 8)]
    [InlineData(typeof(FishCooked), "CookFish", 5)]
    [InlineData(typeof(BoiledWater), "BoilWater", 6)]
    public void EachReporterCompletesItsMissionOnce(Type reporter, string key, int mission)
    {
        CraftingMissions missions = Missions();
        // The reporter does its work in its own start-up, so adding it and ticking one frame is
        // enough to complete the mission with 250 coins.
        Make("Piece").AddComponent(reporter);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(250, Coins);
        Assert.Equal(2, PlayerPrefs.GetInt(key));
        Assert.True(missions.MissionSucces[mission].activeSelf);

        missions.Close();
        // A second reporter after Close leaves the balance at 250 and the panel hidden, and only
        // the mission's own index is ticked.
        Make("AnotherPiece").AddComponent(reporter);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(250, Coins);
        Assert.False(missions.MissionSucces[mission].activeSelf);
        Assert.Equal(mission.ToString(), Ticks(missions));
    }

    // The hunting and fishing missions are wired to the animals' and the rod's events in the scene.
    [Theory]
    [InlineData("KillAStag", "KillStag", 1, 500)]
    [InlineData("KillAWolf", "KillWolf", 2, 500)]
    [InlineData("KillAMonster", "KillMonster", 3, 500)]
    [InlineData("CatchaFish", "CatchFish", 4, 250)]
    [InlineData("KillABear", "KillBear", 24, 500)]
    [InlineData("KillARabbit", "KillRabbit", 25, 500)]
    public void EachHuntingMissionPaysOnceWhenReportedTwice(string report, string key, int mission, int paid)
    {
        // Starting from 100 shows the reward is added to the balance: KillAStag ends at 600 and
        // CatchaFish at 350.
        PlayerPrefs.SetInt("PLAYER_COINS", 100);
        CraftingMissions missions = Missions();
        missions.SendMessage(report);
        Assert.Equal(100 + paid, Coins);
        Assert.Equal(2, PlayerPrefs.GetInt(key));
        Assert.True(missions.MissionSucces[mission].activeSelf);

        missions.Close();
        // Reporting again after Close pays nothing more and does not show the panel again.
        missions.SendMessage(report);
        Assert.Equal(100 + paid, Coins);
        Assert.False(missions.MissionSucces[mission].activeSelf);
        Assert.Equal(mission.ToString(), Ticks(missions));
    }

    // A treasure piece, as the scene holds it, with the pickup messages it shows.
    static TreasureItem Treasure(CraftingMissions missions, string name)
    {
        // All pots share the pickup messages, so they are built only for the first pot of a test.
        // The MsgTextInteract label is used to tell whether they already exist.
        if (GameObject.Find("MsgTextInteract") == null)
        {
            Label("MsgTextInteract");
            HookLootMsgs msgs = Make<HookLootMsgs>("HookPickups");
            msgs.tag = "HookPickups";
            Wire(msgs).coinpotmsg.AddComponent<Animation>();
        }
        TreasureItem pot = Make<TreasureItem>(name);
        // The name picks which coin-pot flag is set; any other name leaves all three false.
        pot.iscoinpot1 = name == "CoinPot1";
        pot.iscoinpot2 = name == "CoinPot2";
        pot.iscoinpot3 = name == "CoinPot3";
        pot.item = pot.gameObject;
        pot.MissionCanvas = missions.gameObject;
        Wire(pot);
        PlayerLoop.Tick(0.02f);
        return pot;
    }

    [Fact]
    public void TheFourteenthTreasureCompletesTheTreasureMissionOnce()
    {
        // Starting at 12 of 14, pot 1 brings the coins to 1000 and the count to 13/14, then pot 2
        // brings the coins to 3000, reaches 14/14 and completes mission 23. Pot 3 still pays,
        // reaching 4000, but the counter stays at 14/14 and the panel does not reappear.
        PlayerPrefs.SetInt("TreasureCratesFound", 12);
        CraftingMissions missions = Missions();
        Assert.Equal("12/14", missions.TreasureCratesFoundText.text);

        Treasure(missions, "CoinPot1").OpenCrate();
        Assert.Equal(1000, Coins);
        Assert.Equal("13/14", missions.TreasureCratesFoundText.text);
        // After 0.3 seconds of frames the opened pot's object no longer exists.
        PlayerLoop.Run(0.3f);
        Assert.Null(GameObject.Find("CoinPot1"));

        Treasure(missions, "CoinPot2").OpenCrate();
        Assert.Equal(3000, Coins);
        Assert.Equal("14/14", missions.TreasureCratesFoundText.text);
        Assert.True(missions.MissionSucces[23].activeSelf);
        missions.Close();

        Treasure(missions, "CoinPot3").OpenCrate();
        Assert.Equal(4000, Coins);
        Assert.False(missions.MissionSucces[23].activeSelf);
        Assert.Equal("23", Ticks(missions));
        Assert.Equal("14/14", missions.TreasureCratesFoundText.text);

        // The next load hides the pots already found.
        Assert.False(Treasure(missions, "CoinPot1").gameObject.activeSelf);
    }

    [Fact]
    public void TheMissionButtonsOpenAndCloseTheSummaryAndTheInfo()
    {
        CraftingMissions missions = Missions();
        // The info panel is opened and closed independently of the summary.
        missions.openInfo();
        Assert.True(missions.InfoPanel.activeSelf);
        missions.closeInfo();
        Assert.False(missions.InfoPanel.activeSelf);

        missions.OpenMissionSummary();
        PlayerLoop.Tick(0.02f);
        Assert.True(missions.Missions.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // No mission is done yet, so opening the summary shows no tick.
        Assert.Equal("", Ticks(missions));

        missions.Close();
        PlayerLoop.Tick(0.02f);
        Assert.False(missions.Missions.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    // A completed mission queues its network's interstitial, which waits for the panel's close; the
    // ad removal (written by the purchase and by TestNoAds under "isShowAds") skips it.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AMissionsAdFollowsTheCloseUnlessTheAdsAreRemoved(bool removed)
    {
        // Three missions are completed while the panel stays open. No interstitial appears in 3
        // seconds, and every network's appears within 2.5 seconds after Close, unless disableads
        // ran first.
        CraftingMissions missions = Missions();
        if (removed)
            Make<TestNoAds>("NoAds").disableads();

        string printed = Printed(() =>
        {
            missions.PlaceFire();
            missions.CatchaFish();
            missions.BanditCampFound();
            PlayerLoop.Run(3f);
        });
        Assert.DoesNotContain("interstitial shown", printed);

        missions.Close();
        printed = Printed(() => PlayerLoop.Run(2.5f));
        Assert.Equal(!removed, printed.Contains("AdsManager: interstitial shown"));
        Assert.Equal(!removed, printed.Contains("AppLovin: interstitial shown"));
        Assert.Equal(!removed, printed.Contains("Chartboost: interstitial shown"));
    }

    [Fact]
    public void TheCaveMonstersAreRecordedAsMetWhenTheyStart()
    {
        // Each monster stores 1 under its own object name during start-up.
        Make<CaveMonster0>("Monster0");
        Make<CaveMonster1>("Monster1");
        Make<CaveMonster2>("Monster2");
        PlayerLoop.Tick(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("Monster0"));
        Assert.Equal(1, PlayerPrefs.GetInt("Monster1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Monster2"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheMissionAnimalsComeOutWhenTheirKeeperIsAwake(bool awake)
    {
        MissionAnimals animals = Make<MissionAnimals>("MissionAnimals");
        animals.MissionNpc = Make("Keeper");
        // Whether the keeper's AI component is enabled decides whether the two hidden animals are
        // switched on in the first frame.
        animals.MissionNpc.AddComponent<Emerald_Animal_AI>().enabled = awake;
        animals.Missionanimals = Hidden("Stag", 2);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(awake, animals.Missionanimals[0].activeSelf);
        Assert.Equal(awake, animals.Missionanimals[1].activeSelf);
    }

    [Fact]
    public void TheIslandMarkerGoesWhenABoatReachesIt()
    {
        FindIslandTrigger island = Make<FindIslandTrigger>("Island");
        island.gameObject.AddComponent<BoxCollider>();
        island.ThisObj = island.gameObject;
        PlayerLoop.Tick(0.02f);
        // A collider tagged Boat reaching the island hides the island's ThisObj.
        island.SendMessage("OnTriggerEnter", Visitor("Boat"));
        Assert.False(island.gameObject.activeSelf);
    }
}
