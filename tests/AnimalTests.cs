/*
 * Exercises the animal scripts by building a small scene with Make, ticking PlayerLoop and
 * asserting on message text, parents and active flags. Kills go through Emerald_Animal_AI.Damage.
 * Bin and Canvas build the tagged bin and game canvas that the kill scripts act on. Deadlines are
 * checked from both sides, and destroyed objects are detected with Unity's == null, which is true
 * after Destroy.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>Animals: kills and the dead-animal bin, fire stuck to animals, mission animals, dead spiders, NPCs and fish.</summary>
public class AnimalTests : GameTest
{
    /// <summary>The dead-animal bin, as the scene holds it.</summary>
    static GameObject Bin()
    {
        GameObject bin = Make("DeadAnimals");
        bin.tag = "DeadAnimals";
        bin.AddComponent<TransformEx>();
        return bin;
    }

    /// <summary>The game canvas with its message line.</summary>
    static Text Canvas()
    {
        // Tagged GameCanvas, with its message label parented under the canvas.
        CraftingAndHealthMsgs msgs = Make<CraftingAndHealthMsgs>("GameCanvas");
        msgs.gameObject.tag = "GameCanvas";
        msgs.MsgText = Label("MsgText", msgs.transform);
        return msgs.MsgText;
    }

    [Theory]
    [InlineData(typeof(lionkill), "lion")]
    [InlineData(typeof(rihnokill), "rihno")]
    [InlineData(typeof(Crockill), "Croc")]
    public void AKilledAnimalShowsItsKillTextForTwoSecondsAndGoesToTheBin(Type script, string animalField)
    {
        Text msg = Canvas();
        GameObject bin = Bin();
        GameObject animal = Make(animalField);
        Emerald_Animal_AI ai = animal.AddComponent<Emerald_Animal_AI>();
        // PassToDeadAnimals is switched off, so the move into the bin checked below comes from the
        // kill script itself.
        animal.AddComponent<PassToDeadAnimals>().enabled = false;
        // The three kill scripts share the ShowInfo and Hidenfo field names but name their animal
        // field differently, so all of them are set by name through reflection.
        Component kill = animal.AddComponent(script);
        script.GetField(animalField).SetValue(kill, animal);
        script.GetField("ShowInfo").SetValue(kill, "Killed +50 XP");
        script.GetField("Hidenfo").SetValue(kill, "");
        PlayerLoop.Tick(0.02f);

        // One hit of 60 leaves the animal alive: no text and no parent. The second hit kills it,
        // and the text shows until somewhere between 1.92 s and 2.12 s.
        ai.Damage(60);
        PlayerLoop.Run(0.5f);
        Assert.Equal("", msg.text);
        Assert.Null(animal.transform.parent);

        ai.Damage(60);
        PlayerLoop.Tick(0.02f);
        Assert.Equal("Killed +50 XP", msg.text);
        Assert.Same(bin.transform, animal.transform.parent);
        PlayerLoop.Run(1.9f);
        Assert.Equal("Killed +50 XP", msg.text);
        PlayerLoop.Run(0.2f);
        Assert.Equal("", msg.text);
        Assert.Same(bin.transform, animal.transform.parent);

        // A message set after the kill text is cleared is still there 2.5 s later, so the kill
        // script clears its text only once.
        msg.text = "Picked up 1 x Raw Fish";
        PlayerLoop.Run(2.5f);
        Assert.Equal("Picked up 1 x Raw Fish", msg.text);
    }

    [Fact]
    public void AFireSticksToTheAnimalItHits()
    {
        Rigidbody fire = Make<Rigidbody>("Fire");
        fire.gameObject.AddComponent<AttachFireTrigger>().Fire = fire.gameObject;
        GameObject ground = Make("Ground");
        GameObject deer = Make("Deer");
        deer.tag = "EmeraldAi";
        PlayerLoop.Tick(0.02f);

        // Hitting the untagged ground leaves the fire loose. Hitting the EmeraldAi-tagged deer
        // parents the fire to it, makes it kinematic and turns its gravity off. Because both sit
        // at the origin, moving the deer to (10, 0, 0) carries the fire to the same point.
        fire.SendMessage("OnCollisionEnter", new Collision(ground.AddComponent<BoxCollider>(), Vector3.zero));
        Assert.Null(fire.transform.parent);
        Assert.False(fire.isKinematic);
        Assert.True(fire.useGravity);

        fire.SendMessage("OnCollisionEnter", new Collision(deer.AddComponent<BoxCollider>(), Vector3.zero));
        Assert.Same(deer.transform, fire.transform.parent);
        Assert.True(fire.isKinematic);
        Assert.False(fire.useGravity);
        deer.transform.position = new Vector3(10f, 0f, 0f);
        Assert.Equal(new Vector3(10f, 0f, 0f), fire.transform.position);
    }

    [Fact]
    public void MissionAnimalsAppearOnlyWhileTheMissionNpcLives()
    {
        MissionAnimals living = Make<MissionAnimals>("MissionAnimals");
        living.MissionNpc = Make("Hunter");
        living.MissionNpc.AddComponent<Emerald_Animal_AI>();
        living.Missionanimals = new[] { Make("Wolf"), Make("Bear") };
        MissionAnimals dead = Make<MissionAnimals>("MissionAnimals2");
        dead.MissionNpc = Make("Trapper");
        // Damage(100) leaves the Trapper dead before the first tick, so only the living Hunter's
        // animals are shown.
        dead.MissionNpc.AddComponent<Emerald_Animal_AI>().Damage(100);
        dead.Missionanimals = new[] { Make("Boar") };
        foreach (GameObject animal in new[] { living.Missionanimals[0], living.Missionanimals[1], dead.Missionanimals[0] })
            animal.SetActive(false);

        PlayerLoop.Tick(0.02f);
        Assert.True(living.Missionanimals[0].activeSelf);
        Assert.True(living.Missionanimals[1].activeSelf);
        Assert.False(dead.Missionanimals[0].activeSelf);
    }

    [Fact]
    public void ADeadSpiderTellsThePlayerAndIsClearedAfterThirtySeconds()
    {
        Make<Animator>("Player");
        Image panel = Make<Image>("PlayerMessages");
        panel.enabled = false;
        Text text = Label("MsgText");
        PlayerMsgManager messages = Make<PlayerMsgManager>("MiniMapCircle");
        messages.MsgText = text;
        messages.PlayerMessages = panel.gameObject;
        GameObject prefab = Prefab("EnemySpiderEasyDead");
        prefab.AddComponent<SpiderDeadMsgandCleanup>();
        PlayerLoop.Tick(0.02f);

        // The message appears on the clone's first tick. The clone is destroyed between 29.82 s
        // and 30.02 s.
        GameObject spider = UnityEngine.Object.Instantiate(prefab);
        PlayerLoop.Tick(0.02f);
        Assert.Equal("Spider Killed Exp+10", text.text);
        Assert.True(panel.enabled);
        PlayerLoop.Run(29.8f);
        Assert.False(spider == null);
        PlayerLoop.Run(0.2f);
        Assert.True(spider == null);
    }

    [Fact]
    public void ADeadNpcHidesTheHitMarkerAndIsClearedAfterTenSeconds()
    {
        RawImage marker = Make<RawImage>("HitMarker");
        marker.gameObject.tag = "Hitmark";
        GameObject npc = Make("DeadBandit");
        npc.AddComponent<DeadNpc>();

        // The Hitmark-tagged marker is off after the first tick. The NPC is gone between 9.92 s
        // and 10.12 s.
        PlayerLoop.Tick(0.02f);
        Assert.False(marker.enabled);
        PlayerLoop.Run(9.9f);
        Assert.False(npc == null);
        PlayerLoop.Run(0.2f);
        Assert.True(npc == null);
    }

    [Fact]
    public void AGrabbedFishGoesToTheBinOnceItsArmatureIsLoose()
    {
        GameObject bin = Bin();
        GrabFish grab = Make<GrabFish>("Fish");
        grab.PassToAnimalBin = grab.gameObject;
        grab.Armature = Make("Armature", grab.transform);
        PlayerLoop.Run(1f);
        Assert.True(grab.gameObject.activeSelf);
        Assert.Null(grab.transform.parent);

        // While the armature is still a child of the fish, a full second changes nothing. Once the
        // armature is unparented, one tick moves the fish into the bin and deactivates it.
        grab.Armature.transform.parent = null;
        PlayerLoop.Tick(0.02f);
        Assert.Same(bin.transform, grab.transform.parent);
        Assert.False(grab.gameObject.activeSelf);
    }
}
