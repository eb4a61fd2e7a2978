/*
 * Drives the third-person character through simulated frames and button presses, then checks which
 * clip the animator is playing and which components are enabled. Character builds the fixture and
 * stores its components in fields that the assertions read. Press turns a button name into one
 * frame down and one frame up. Checks placed just before and just after a PlayerLoop.Run delay pin
 * down when a pose finishes.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The third-person character: sword, sleep and death poses, and movement from the axes.</summary>
public class ThirdPersonTests : GameTest
{
    PlayerManagement m_Manager;
    Animator m_Anim;
    PlayerControl m_Control;
    PlayerWeapon m_Weapon;
    MeshRenderer m_Sheathed;

    /// <summary>The player with its animator and controller, the camera's weapon, the held and the sheathed sword.</summary>
    void Character()
    {
        GameObject player = Make("Player");
        player.tag = "Player";
        m_Control = player.AddComponent<PlayerControl>();
        m_Anim = player.AddComponent<Animator>();
        m_Manager = player.AddComponent<PlayerManagement>();
        m_Weapon = Make<PlayerWeapon>("MainCamera");
        m_Manager.sword = Make("sword", player.transform);
        m_Manager.sword.SetActive(false);
        m_Sheathed = Make<MeshRenderer>("sword1", player.transform);
        // One frame runs before any input, so the components have had a first update before a test
        // presses anything.
        PlayerLoop.Tick(0.02f);
    }

    static void Press(string button)
    {
        // The button is held for exactly one 0.02 s tick and released for the next, so each press
        // is one frame down followed by one frame up.
        Input.SetButton(button, true);
        PlayerLoop.Tick(0.02f);
        Input.SetButton(button, false);
        PlayerLoop.Tick(0.02f);
    }

    [Fact]
    public void TheSwordComesOutSwingsAndGoesBackIn()
    {
        Character();
        Assert.False(m_Weapon.enabled);

        Press("TakeSwordOut");
        Assert.Equal("Elvin_sword_out", m_Anim.playing);
        Assert.False(m_Manager.sword.activeSelf);
        // The sword is still hidden right after the press. Within the next second it is shown, the
        // sheathed model is hidden and the camera's weapon is enabled.
        PlayerLoop.Run(1f);
        Assert.True(m_Manager.sword.activeSelf);
        Assert.False(m_Sheathed.enabled);
        Assert.True(m_Weapon.enabled);

        Press("SwordAttack");
        Assert.Equal("EH_sword_R_swing_right", m_Anim.playing);

        Press("TakeSwordIn");
        Assert.Equal("Elvin_sword_in", m_Anim.playing);
        // Putting the sword away mirrors drawing it: the held sword stays visible until the clip
        // has had time to play.
        Assert.True(m_Manager.sword.activeSelf);
        PlayerLoop.Run(1f);
        Assert.False(m_Manager.sword.activeSelf);
        Assert.True(m_Sheathed.enabled);
        Assert.False(m_Weapon.enabled);
    }

    [Fact]
    public void NoSwingWithTheSwordSheathed()
    {
        Character();
        Press("SwordAttack");
        Assert.Null(m_Anim.playing);

        Press("TakeSwordOut");
        PlayerLoop.Run(0.5f);
        Press("SwordAttack");
        // Half a second after the draw press, the draw clip is still playing, and the attack press
        // does not replace it.
        Assert.Equal("Elvin_sword_out", m_Anim.playing);
    }

    [Fact]
    public void SleepTurnsControlOffAndWakesAfterFiveSeconds()
    {
        Character();
        Press("Sleep");
        Assert.Equal("Elvin_Going_asleep", m_Anim.playing);
        Assert.False(m_Control.enabled);
        Assert.False(m_Weapon.enabled);

        // Control is still off at 4.9 s and is back by 5.1 s, which brackets a five-second sleep.
        PlayerLoop.Run(4.9f);
        Assert.False(m_Control.enabled);
        PlayerLoop.Run(0.2f);
        Assert.True(m_Control.enabled);
        Assert.False(m_Weapon.enabled); // the sword is sheathed
        Assert.Equal("Elvin_Waking_up", m_Anim.playing);
        PlayerLoop.Run(1f);
        Assert.Equal("Elvin_Idle", m_Anim.playing);
    }

    [Fact]
    public void DyingAsleepDoesNotWakeTheControlsAgain()
    {
        Character();
        Press("Sleep");
        PlayerLoop.Run(2f);
        m_Manager.playerDead();
        // Two seconds asleep plus four more passes the five-second wake-up, yet control stays off
        // and the dying clip keeps playing.
        PlayerLoop.Run(4f);
        Assert.False(m_Control.enabled);
        Assert.Equal("EH_archer_Dying", m_Anim.playing);
    }

    [Fact]
    public void ADeadPlayerDiesAndLosesControl()
    {
        Character();
        Press("TakeSwordOut");
        PlayerLoop.Run(1f);
        Assert.True(m_Weapon.enabled);

        m_Manager.playerDead();
        // Death takes effect with no frame run, and it also turns off the drawn sword's weapon.
        Assert.Equal("EH_archer_Dying", m_Anim.playing);
        Assert.False(m_Control.enabled);
        Assert.False(m_Weapon.enabled);
    }

    [Fact]
    public void TheAxesDriveTheAnimationAndTheBodysSpeed()
    {
        GameObject player = Make("Player");
        Animator anim = player.AddComponent<Animator>();
        Rigidbody body = player.AddComponent<Rigidbody>();
        player.AddComponent<PlayerAnimation>();

        Input.SetAxis("Horizontal", 0.5f);
        Input.SetAxis("Vertical", 1f);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(0.5f, anim.GetFloat("inputH"));
        Assert.Equal(1f, anim.GetFloat("inputV"));
        // Half the horizontal axis gives 0.2 sideways (0.4 per unit), while the full vertical axis
        // gives 1 forward.
        Assert.Equal(0.2f, body.velocity.x, 4);
        Assert.Equal(1f, body.velocity.z, 4);

        PlayerLoop.Tick(0.01f);
        // A shorter frame leaves the speed at 1, so the velocity comes from the axes and is not
        // scaled by frame time.
        Assert.Equal(1f, body.velocity.z, 4);

        Input.SetAxis("Vertical", -1f);
        PlayerLoop.Tick(0.02f);
        Assert.Equal(-1f, anim.GetFloat("inputV"));
        // Going backwards drops the sideways part, even though Horizontal is still 0.5.
        Assert.Equal(new Vector3(0f, 0f, -1f), body.velocity);

        Input.SetAxis("Vertical", 0f);
        PlayerLoop.Tick(0.02f);
        // With Vertical at zero the body stands still, even with Horizontal at 0.5.
        Assert.Equal(Vector3.zero, body.velocity);
    }
}
