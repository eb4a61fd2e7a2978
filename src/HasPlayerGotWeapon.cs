/*
 * Creates item objects from assigned prefabs when its public spawn methods are called. Material
 * items (planks, water bottle, metal) are instantiated and passed straight to the UI_Inventory
 * component on UltimateInventoryPro, followed by one UpdateInventoryUI call. Ammo, throwables and
 * melee weapons are only instantiated at the player's position and rotation and left in the scene.
 * The three has-flags are public state written by other scripts, such as HasShotgun and HasSniper,
 * which fetch this component from the object named GameCanvas.
 */
using UnityEngine;

public class HasPlayerGotWeapon : MonoBehaviour {

    /// <summary>
    /// These flags have no logic here; other components set them to true, and nothing in this class
    /// reads or clears them.
    /// </summary>
    public bool haspistol;
    public bool hassniper;
    public bool hasshotgun;

    public GameObject player; 

    /// <summary>
    /// Must carry a UI_Inventory component; every material spawn looks it up with GetComponent on
    /// each call.
    /// </summary>
    public GameObject UltimateInventoryPro;

	/// <summary>
	/// Prefabs dropped into the world at the player's pose; unlike the materials below, they never
	/// go through the inventory here.
	/// </summary>
	public GameObject CrossbowBoltSpawn;
	public GameObject WoodArrowSpawn;
	public GameObject RevolverSpawn;
	public GameObject SMGAmmoSpawn;
	public GameObject PistolAmmoSpawn;
	public GameObject ShotgunAmmoSpawn;
	public GameObject SniperAmmoSpawn;
	public GameObject GrenadeAmmoSpawn;
	public GameObject MotolovAmmoSpawn;
	public GameObject C4AmmoSpawn;

	public GameObject BroadSwordSpawn;
	public GameObject LongSwordSpawn;
	public GameObject MetalAxeSpawn;

	/// <summary>
	/// Prefabs that are instantiated and then picked up immediately.
	/// </summary>
	public GameObject Metal;
	public GameObject EmptyWaterBottle;
    public GameObject WoodPlanks;




    // Use this for initialization
    void Start () {
		
	}


    /// <summary>
    /// Adds ten planks by creating ten copies and picking each one up, then refreshes the UI once
    /// after the last; the copies use the prefab's own position, not the player's.
    /// </summary>
    public void spawnplanks()
    {
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(Instantiate(WoodPlanks));
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

    }

    public void spawnbottle()
    {
        // Spawned at the player's pose before being picked up, unlike the planks.
        var waterbottle = Instantiate(EmptyWaterBottle, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(waterbottle);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
	
	public void spawnmetal()
	{
        var metal = Instantiate(Metal, player.transform.position, player.transform.rotation);
        UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(metal);
        UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
    }
	
	public void spawncrossbowboltammo()
    {
		Instantiate(CrossbowBoltSpawn, player.transform.position, player.transform.rotation);
    }
	
    public void spawnwoodarrowammo()
    {
        Instantiate(WoodArrowSpawn, player.transform.position, player.transform.rotation);
    }
	
	public void spawnsmgammo()
    {
        Instantiate(SMGAmmoSpawn, player.transform.position, player.transform.rotation);
    }
	public void spawnrevolverammo()
    {
        Instantiate(RevolverSpawn, player.transform.position, player.transform.rotation);
    }
	
	public void spawnpistolammo()
    {
        Instantiate(PistolAmmoSpawn, player.transform.position, player.transform.rotation);
    }

    public void spawnsniperammo()
    {
        Instantiate(SniperAmmoSpawn, player.transform.position, player.transform.rotation);
    }
	
	public void spawnshotgunammo()
    {
        Instantiate(ShotgunAmmoSpawn, player.transform.position, player.transform.rotation);
    }
	public void spawnGrenade()
	{
		 Instantiate(GrenadeAmmoSpawn, player.transform.position, player.transform.rotation);
	}
	
	 public void spawnMotolov()
	{
		 Instantiate(MotolovAmmoSpawn, player.transform.position, player.transform.rotation);
	}
	
	 public void spawnC4()
	{
		 Instantiate(C4AmmoSpawn, player.transform.position, player.transform.rotation);
	}
	
	public void spawnBroadSword()
	{
		Instantiate(BroadSwordSpawn, player.transform.position, player.transform.rotation);
	}
	
	public void spawnLongSword()
	{
		Instantiate(LongSwordSpawn, player.transform.position, player.transform.rotation);
	}
	
	public void spawnMetalAxe()
	{
		Instantiate(MetalAxeSpawn, player.transform.position, player.transform.rotation);
	}
}
