/*
 * Runs a fireplace that burns one load of wood for FireWoodLitTime seconds and then drops a piece
 * of charcoal. givewood takes one of item 14 from the inventory and sets FireHasWood; while that
 * holds, Update shows the flames and counts down, and at zero it clears the fire, resets the time
 * to 500 and calls spawn. The trigger callbacks show the add-wood button when the fire is out and
 * tell the player's vitals whether they are at a lit fire.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class FirePlaceBurning : MonoBehaviour
{
    public string ShowInfo;
    public string Hidenfo;

    GameObject AdvancedPlayerMobile;
    GameObject GameCanvas;
    GameObject UltimateInventoryPro;

    public bool FirePlaceLit;

    public bool FireHasWood;

    public bool dospawn;

    public GameObject Flames;

    public GameObject spawncharcpos;
    public GameObject Charcoal;

    public GameObject AddWoodButton;

    public GameObject DontHaveWood;

    public float FireWoodLitTime = 500;

    // Use this for initialization
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");

        AdvancedPlayerMobile = GameObject.FindWithTag("Player");

        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
    }

    // Update is called once per frame
    void Update()
    {
        if (FireHasWood == true)
        {
            Flames.SetActive(true);
            FirePlaceLit = true;

            FireWoodLitTime -= Time.deltaTime;

            dospawn = false;

        }

        // dospawn is cleared each frame the fire burns and set by spawn, so one load of wood
        // yields one Charcoal at spawncharcpos.
        if (FireWoodLitTime <= 0 && dospawn == false)
        {
            FireHasWood = false;
            Flames.SetActive(false);
            FirePlaceLit = false;

            FireWoodLitTime = 500;

            spawn();
        }

    }

    public void spawn()
    {
        Instantiate(Charcoal, spawncharcpos.transform.position, spawncharcpos.transform.rotation);

        dospawn = true;
    }


    public void givewood()
    {
        if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 1)
        {
            UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 1);

            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();

            FireHasWood = true;

            AddWoodButton.SetActive(false);
        }
        else
        {
            DontHaveWood.SetActive(true);
            AddWoodButton.SetActive(false);

        }
    }

    void OnTriggerStay(Collider other)
    {
        // Skipped while the no-wood message is showing, so the button does not come back until the
        // player leaves and OnTriggerExit hides that message.
        if (other.tag == "Player" && FirePlaceLit == false && DontHaveWood.activeSelf == false)

        {

            AddWoodButton.SetActive(true);
        }

        if (other.tag == "Player" && FirePlaceLit == true)
        {
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().AtFire();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            {
                AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().NotAtFire();

            }
            AddWoodButton.SetActive(false);
            DontHaveWood.SetActive(false);

        }
    }
}
