using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// Building: doors, windows and gates as the player comes and goes or presses the hand key, and a
/// tent that catches fire.
/// </summary>
public class BuildingDoorTests : GameTest
{
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        PlayerLoop.Tick(0.02f);
        Input.SetKey(key, false);
        PlayerLoop.Tick(0.02f);
    }

    static Collider Player()
    {
        Collider player = Make<CapsuleCollider>("AdvancedPlayerMobile");
        player.gameObject.tag = "Player";
        return player;
    }

    /// <summary>A door, window or gate: its animation, its sound and its collider.</summary>
    static GameObject Leaf(string name)
    {
        GameObject leaf = Make(name);
        leaf.AddComponent<Animation>();
        leaf.AddComponent<AudioSource>();
        leaf.AddComponent<BoxCollider>();
        return leaf;
    }

    /// <summary>The player's camera with BasicInteraction and the HUD's hand and name text; the
    /// thing looked at stands 2 units ahead.</summary>
    static Image Looking(GameObject target)
    {
        Camera eye = Make<Camera>("FPSCamera");
        eye.gameObject.tag = "MainCamera";
        eye.gameObject.AddComponent<BasicInteraction>().Layers = 1;
        Image hand = Make<Image>("Hand");
        hand.enabled = false;
        Label("MsgTextInteract");
        target.AddComponent<BoxCollider>();
        target.transform.position = new Vector3(0f, 0f, 2f);
        PlayerLoop.Tick(0.02f);
        return hand;
    }

    // One press of the hand key opens the tent's zip (and does not close it in the same frame);
    // the next press closes it.
    [Fact]
    public void HandKeyOpensTheTentZipThenClosesIt()
    {
        TentDoor tent = Make<TentDoor>("Tent");
        tent.TentZipDoor = Make("Zip");
        AudioSource zip = tent.TentZipDoor.AddComponent<AudioSource>();
        tent.DoorOpenPos = Make("ZipOpen");
        tent.DoorOpenPos.transform.rotation = Quaternion.Euler(0f, 0f, 120f);
        tent.DoorClosedPos = Make("ZipClosed");
        Image hand = Looking(tent.gameObject);
        Assert.True(hand.enabled);

        Press(KeyCode.E);
        Assert.True(tent.open);
        Assert.Equal(tent.DoorOpenPos.transform.rotation, tent.TentZipDoor.transform.rotation);
        Assert.True(zip.isPlaying);

        Press(KeyCode.E);
        Assert.False(tent.open);
        Assert.Equal(Quaternion.identity, tent.TentZipDoor.transform.rotation);

        // Turned away so that the ray meets nothing, the hand icon goes out.
        Camera.main.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        PlayerLoop.Tick(0.02f);
        Assert.False(hand.enabled);
    }

    // The hand key swings a door open with its sound, and shut again.
    [Fact]
    public void HandKeySwingsTheDoorOpenThenShut()
    {
        DoorScript door = Wire(Make<DoorScript>("Door"));
        Looking(door.gameObject);

        Press(KeyCode.E);
        Assert.Equal(door.DoorSound, door.Source.lastOneShot);
        PlayerLoop.Run(0.5f);
        Assert.InRange(door.transform.localEulerAngles.y, 10f, 89f);
        PlayerLoop.Run(2f);
        Assert.Equal(90f, door.transform.localEulerAngles.y, 2);

        Press(KeyCode.E);
        PlayerLoop.Run(2.5f);
        Assert.True(Quaternion.Angle(Quaternion.identity, door.transform.localRotation) < 0.01f);
    }

    // The hand key moves a tent flap shut with its sound.
    [Fact]
    public void HandKeyMovesTheFlapShut()
    {
        FlapScript flap = Wire(Make<FlapScript>("Flap"));
        flap.FlapSpeed = 5f;
        flap.FlapOpen = new Vector3(0f, 0f, 2f);
        flap.FlapClose = new Vector3(0.3f, 0f, 2f);
        Looking(flap.gameObject);

        Press(KeyCode.E);
        PlayerLoop.Run(3f);
        Assert.True(Vector3.Distance(flap.FlapClose, flap.transform.localPosition) < 0.01f);
        Assert.Equal(flap.FlapSound, flap.Source.lastOneShot);
    }

    // The key inside each trigger opens its door or window, then shuts it; its collider is
    // off for two seconds after each; outside the trigger the key does nothing.
    [Fact]
    public void KeyInsideEachTriggerOpensThenShutsItsDoorOrWindow()
    {
        Collider player = Player();
        ShelterDoorTrigger door = Make<ShelterDoorTrigger>("ShelterDoorTrigger");
        door.Door = Leaf("ShelterDoor");
        door.doorsoundshut = Leaf("DoorShutSound");
        ShelterWindowTrigger window = Make<ShelterWindowTrigger>("ShelterWindowTrigger");
        window.Window = Leaf("Window");
        window.windowsoundshut = Leaf("WindowShutSound");
        ShelterWindowTrigger1 window1 = Make<ShelterWindowTrigger1>("ShelterWindowTrigger1");
        window1.Window1 = Leaf("Window1");
        window1.windowsoundshut = Leaf("Window1ShutSound");
        ShelterWindowTrigger2 window2 = Make<ShelterWindowTrigger2>("ShelterWindowTrigger2");
        window2.Window2 = Leaf("Window2");
        window2.windowsoundshut = Leaf("Window2ShutSound");
        ShedDoorTrigger shed = Make<ShedDoorTrigger>("ShedDoorTrigger");
        shed.ShedDoor = Leaf("ShedDoor");
        shed.doorsoundshut = Leaf("ShedShutSound");
        var leaves = new (MonoBehaviour trigger, GameObject leaf, GameObject shut, string open, string close)[]
        {
            (door, door.Door, door.doorsoundshut, "ShelterDoorOpen", "ShelterDoorClose"),
            (window, window.Window, window.windowsoundshut, "OpenWindow", "CloseWindow"),
            (window1, window1.Window1, window1.windowsoundshut, "OpenWindow1", "CloseWindow1"),
            (window2, window2.Window2, window2.windowsoundshut, "OpenWindow2", "CloseWindow2"),
            (shed, shed.ShedDoor, shed.doorsoundshut, "OpenShedDoor", "CloseShedDoor"),
        };
        PlayerLoop.Tick(0.02f);

        foreach (var entry in leaves)
            entry.trigger.SendMessage("OnTriggerEnter", player);
        Press(KeyCode.E);
        foreach (var entry in leaves)
        {
            Assert.Equal(entry.open, entry.leaf.GetComponent<Animation>().playing);
            Assert.True(entry.leaf.GetComponent<AudioSource>().isPlaying);
            Assert.False(entry.leaf.GetComponent<BoxCollider>().enabled);
        }
        PlayerLoop.Run(2.1f);
        foreach (var entry in leaves)
            Assert.True(entry.leaf.GetComponent<BoxCollider>().enabled);

        Press(KeyCode.E);
        foreach (var entry in leaves)
        {
            Assert.Equal(entry.close, entry.leaf.GetComponent<Animation>().playing);
            Assert.True(entry.shut.GetComponent<AudioSource>().isPlaying);
        }

        foreach (var entry in leaves)
            entry.trigger.SendMessage("OnTriggerExit", player);
        Press(KeyCode.E);
        foreach (var entry in leaves)
            Assert.Equal(entry.close, entry.leaf.GetComponent<Animation>().playing);
    }

    // A locked door asks for the key on entry, answers the key with its sound and the
    // helper's text, and clears the message on exit.
    [Fact]
    public void LockedDoorAnswersTheKeyWithItsHelperText()
    {
        Player();
        GameObject canvas = Make("GameCanvas");
        canvas.tag = "GameCanvas";
        CraftingAndHealthMsgs msgs = Wire(canvas.AddComponent<CraftingAndHealthMsgs>());
        DoorLockedHelper locked = Make<DoorLockedHelper>("LockedDoor");
        locked.Helpers = "The door is locked";
        locked.doorlockedsound = Leaf("LockedSound");
        PlayerLoop.Tick(0.02f);

        Walk("LockedDoor", true);
        Assert.Equal("Press Grab to open door", msgs.MsgText.text);
        Press(KeyCode.E);
        Assert.Equal("The door is locked", msgs.MsgText.text);
        Assert.True(locked.doorlockedsound.GetComponent<AudioSource>().isPlaying);

        Walk("LockedDoor", false);
        Assert.Equal("", msgs.MsgText.text);
    }

    // The base gate and the camp gate open as the player comes and shut as the player goes.
    [Fact]
    public void GatesOpenAsThePlayerComesAndShutAsThePlayerGoes()
    {
        Player();
        BaseGateOpenClose baseGate = Make<BaseGateOpenClose>("BaseGateTrigger");
        baseGate.BaseGate = Leaf("BaseGate");
        DoorTrigger campGate = Make<DoorTrigger>("CampGateTrigger");
        campGate.HuntersCamp = Leaf("HuntersCamp");
        PlayerLoop.Tick(0.02f);

        Walk("BaseGateTrigger", true);
        Walk("CampGateTrigger", true);
        Assert.Equal("ExternalGateopen", baseGate.BaseGate.GetComponent<Animation>().playing);
        Assert.True(baseGate.open);
        Assert.Equal("opengate", campGate.HuntersCamp.GetComponent<Animation>().playing);
        Assert.True(campGate.HuntersCamp.GetComponent<AudioSource>().isPlaying);

        Walk("BaseGateTrigger", false);
        Walk("CampGateTrigger", false);
        Assert.Equal("ExternalGateclose", baseGate.BaseGate.GetComponent<Animation>().playing);
        Assert.False(baseGate.open);
        Assert.Equal("shutgate", campGate.HuntersCamp.GetComponent<Animation>().playing);
    }

    // A tent over a fire burns: flames, more flames, then ash and burnt poles, and
    // the tent is gone 30 seconds later; a tent placed before it is neither burned nor hidden.
    [Fact]
    public void TentOverAFireBurnsToAshAndPoles()
    {
        GameObject tentPrefab = Prefab("Sheltertent");
        tentPrefab.tag = "Camoshelter";
        tentPrefab.AddComponent<MeshRenderer>();
        tentPrefab.AddComponent<BoxCollider>();
        BurnShelter burn = tentPrefab.AddComponent<BurnShelter>();
        burn.enabled = false;
        foreach (string part in new[] { "Burntpole1", "Burntpole2", "Burntpole3", "FireEffectstent", "FireEffectstent1", "FireEffectstent2", "Ashpile" })
            typeof(BurnShelter).GetField(part).SetValue(burn, Make(part, tentPrefab.transform));
        burn.cover = Make("cover", tentPrefab.transform);
        foreach (Transform child in tentPrefab.transform)
            child.gameObject.SetActive(child.name == "cover");
        GameObject first = Object.Instantiate(tentPrefab);
        GameObject tent = Object.Instantiate(tentPrefab);
        Make<CatchFireTrigger>("Campfire").gameObject.AddComponent<SphereCollider>().isTrigger = true;
        PlayerLoop.Tick(0.02f);
        BurnShelter burning = tent.GetComponent<BurnShelter>();

        GameObject.Find("Campfire").SendMessage("OnTriggerEnter", tent.GetComponent<Collider>());
        PlayerLoop.Run(1f);
        Assert.True(burning.FireEffectstent.activeSelf);
        Assert.False(burning.FireEffectstent1.activeSelf);
        PlayerLoop.Run(20f);
        Assert.True(burning.FireEffectstent1.activeSelf);
        Assert.False(burning.FireEffectstent2.activeSelf);
        PlayerLoop.Run(15f);
        Assert.True(burning.FireEffectstent2.activeSelf);

        PlayerLoop.Run(23f);
        Assert.False(tent.GetComponent<MeshRenderer>().enabled);
        Assert.False(burning.cover.activeSelf);
        Assert.True(burning.Ashpile.activeSelf);
        Assert.True(burning.Burntpole1.activeSelf && burning.Burntpole2.activeSelf && burning.Burntpole3.activeSelf);
        Assert.False(burning.FireEffectstent.activeSelf);
        Assert.True(first.GetComponent<MeshRenderer>().enabled);
        PlayerLoop.Run(31f);
        Assert.True(tent == null);
    }
}
