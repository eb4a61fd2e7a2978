using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the player's Mecanim animations for sword, sleep and death from input. It also toggles
/// PlayerControl and PlayerWeapon so control matches the pose.
/// </summary>
public class PlayerManagement : MonoBehaviour
{
    private Animator anim;

    private int deadBool;
    private bool dead;
    private int sleepBool;
    private bool sleep;
    private int wakeupBool;
    private bool wakeup;
    private int swordoutBool;
    private bool swordout;
    private int swordinBool;
    private bool swordin;
    private int swingswordBool;
    private bool swingsword;

    private GameObject Player;

    public bool swordinn = true;
    public bool swordoutt = false;
    public GameObject sword;
    private GameObject sword1;

    private GameObject MainCamera;
    public GameObject missilePrefab;

    void Awake()
    {
        //Fetching the animator component from the gameobject, this enables us to change variables in Mecanim (called 'Parameters' and have animation changed).
        GameObject.Find("MainCamera").GetComponent<PlayerWeapon>().enabled = false;
        Player = GameObject.FindWithTag("Player");

        anim = GetComponent<Animator>();

        // These hashes must match the Animator Controller's parameter names exactly, or SetBool
        // affects no parameter.
        deadBool = Animator.StringToHash("Dead");
        sleepBool = Animator.StringToHash("Sleep");
        wakeupBool = Animator.StringToHash("Wakeup");
        swordoutBool = Animator.StringToHash("SwordOut");
        swordinBool = Animator.StringToHash("SwordIn");
        swingswordBool = Animator.StringToHash("SwordAttack");
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("TakeSwordOut"))//take sword out
        {
            // The held sword swaps in one second after the draw animation starts, when
            // sordoutsheath resumes.
            StartCoroutine(sordoutsheath());
            anim.SetBool(swordoutBool, true);
            // Layer -1 plays the first state with this name, and time 0 restarts it even if it is
            // already playing.
            anim.Play("Elvin_sword_out", -1, 0f);
        }
        if (Input.GetButtonDown("TakeSwordIn"))//take sword away
        {
            anim.SetBool(swordinBool, true);
            anim.Play("Elvin_sword_in", -1, 0f);
            StartCoroutine(sordinsheath());
        }
        if (Input.GetButtonDown("Sleep"))//player goes to sleep
        {
            // Movement and weapon stay off until wakywaky turns them back on five seconds later
            // (the weapon only with the sword out).
            GameObject.Find("Player").GetComponent<PlayerControl>().enabled = false;
            GameObject.Find("MainCamera").GetComponent<PlayerWeapon>().enabled = false;
            anim.SetBool(sleepBool, true);
            anim.Play("Elvin_Going_asleep", -1, 0f);
            StartCoroutine(wakywaky());

        }
        // Attacks only register once sordoutsheath has finished, one second after the draw press.
        if(swordoutt != false && Input.GetButtonDown("SwordAttack"))
        {
            anim.SetBool(swingswordBool, true);
            anim.Play("EH_sword_R_swing_right", -1, 0f);
        }
    }

   
     /// <summary>
     /// Every physics step this pushes the cached flags into the Animator, overwriting values set
     /// through SetBool elsewhere.
     /// </summary>
     void FixedUpdate()
        {
        anim.SetBool(deadBool, dead);
        anim.SetBool(sleepBool, sleep);
        anim.SetBool(wakeupBool, wakeup);
        anim.SetBool(swordinBool, swordin);
        anim.SetBool(swordoutBool, swordout);
        anim.SetBool(swingswordBool, swingsword);
    }


    IEnumerator sordoutsheath()
    {
        yield return new WaitForSeconds(1);
        sword.SetActive(true);
        // GameObject.Find only sees active objects, so "sword1" must stay active; only its
        // MeshRenderer is toggled.
        GameObject.Find("sword1").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("MainCamera").GetComponent<PlayerWeapon>().enabled = true;
        swordinn = false;
        swordoutt = true;
    }
    IEnumerator sordinsheath()
    {
        yield return new WaitForSeconds(1);
        sword.SetActive(false);
        GameObject.Find("sword1").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("MainCamera").GetComponent<PlayerWeapon>().enabled = false;
        swordinn = true;
        swordoutt = false;
    }

    IEnumerator wakywaky()
    {
        yield return new WaitForSeconds(5);
        anim.SetBool(wakeupBool, true);
        anim.Play("Elvin_Waking_up", -1, 0f);
        GameObject.Find("Player").GetComponent<PlayerControl>().enabled = true;
        GameObject.Find("MainCamera").GetComponent<PlayerWeapon>().enabled = swordoutt;
        yield return new WaitForSeconds(1);
        anim.Play("Elvin_Idle", -1, 0f);
    }

    /// <summary>
    /// Plays the death animation and disables movement and weapon; it stops a pending wake-up or
    /// sword swap, so nothing in this class turns them back on.
    /// </summary>
    public void playerDead()
    {
        StopAllCoroutines();
        anim.SetBool(deadBool, true);
        anim.Play("EH_archer_Dying", -1, 0f);
        GameObject.Find("Player").GetComponent<PlayerControl>().enabled = false;
        GameObject.Find("MainCamera").GetComponent<PlayerWeapon>().enabled = false;
    }
}
