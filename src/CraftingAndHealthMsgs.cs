/*
 * Shows short pickup, loot, crafting and ammo messages in one shared text line over a background
 * image. Each public method enables the PlayerMessages image, writes its fixed text and starts one
 * of two five-second timer coroutines; the timer hides the image and empties the text. Both timers
 * draw a ticket from the same shownMsgs counter, so only the timer of the most recent message
 * clears it, whichever coroutine started it. The component must be on an active GameObject,
 * because Unity refuses to start coroutines on an inactive one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CraftingAndHealthMsgs : MonoBehaviour
{
    /// <summary>
    /// Other scripts such as EatBerryTrigger write this text directly, without the image or a
    /// timer. A timer still pending from here can therefore empty their prompt.
    /// </summary>
    public Text MsgText;
    /// <summary>
    /// Must carry an Image, whose enabled flag alone shows or hides the message background.
    /// </summary>
    public GameObject PlayerMessages;
    public bool invehicle;
    /// <summary>
    /// Ticket counter shared by StopMsgs and StopItemPickupsMsgs; only the routine holding its
    /// latest value may clear the message.
    /// </summary>
    int shownMsgs;


    void Start()
    {

    }


    /// <summary>
    /// Every message method below follows the same pattern: show the background, set the text,
    /// start a timer.
    /// </summary>
    public void Sulferloot()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Sulfer";
        // A newer message's timer takes over, so an earlier timer does not clear it before its five
        // seconds are up.
        StartCoroutine(StopMsgs());



    }

    public void Gunpowderloot()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Gun Powder";
        StartCoroutine(StopMsgs());



    }

    public void Campfire0()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 10 x Cooked Meat";
        StartCoroutine(StopMsgs());



    }

    public void Cauldronloot0()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Clean Water , 5 x Cooked Fish";
        StartCoroutine(StopMsgs());



    }




    public void Chestloot0()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5000 x Gold Coins , 10 x C4";
        StartCoroutine(StopMsgs());



    }

    public void Potloot0()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 1000 x Gold Coins";
        StartCoroutine(StopMsgs());



    }


    public void Barrel1Loot()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x GunPowder, 5 x Sulfur, 5 x Bottles";
        StartCoroutine(StopMsgs());



    }

    public void Barrel0Loot()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 3 x Apples, 3 x Bannanas, 4 x Animal Fat";
        StartCoroutine(StopMsgs());



    }

    public void ClothLoot()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Cloth";
        StartCoroutine(StopMsgs());



    }


    /// <summary>
    /// A crafting hint on the same five-second timer as the loot messages; it replaces whatever
    /// message is currently up.
    /// </summary>
    public void WorkbenchMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You need a Workbench to craft this item";
        StartCoroutine(StopMsgs());



    }

    public void FoodHealthMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        // Only the message is shown here; the health change itself is not made in this method.
        MsgText.text = "You used a bandage, + 20 Health";
        StartCoroutine(StopMsgs());



    }

    /// <summary>
    /// Hides the message five seconds after it was shown, unless a newer message has started its
    /// own timer since then.
    /// </summary>
    IEnumerator StopMsgs()
    {
        // The pre-increment gives each call a unique ticket. For example, message A at 0 s takes 1
        // and message B at 3 s takes 2.
        int shown = ++shownMsgs;
        yield return new WaitForSeconds(5f);
        // At 5 s, A's routine compares 1 with 2 and exits, leaving B visible; B's routine clears
        // the message at 8 s.
        if (shown != shownMsgs)
            yield break;

        // Clearing both the image and the text leaves the panel empty and invisible.
        PlayerMessages.GetComponent<Image>().enabled = false;
        MsgText.text = string.Empty;
        StopCoroutine(StopMsgs());

    }








    /// <summary>
    /// Pickup messages use StopItemPickupsMsgs, which behaves like StopMsgs and shares its counter.
    /// Mixing the two kinds of message still lets only the newest one clear.
    /// </summary>
    public void AddChoppedWoodInventoryMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = " Chopped Log , Picked up 10 x Wood Planks";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddFishLootMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 1 x Raw Fish";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddBackPackMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Back Pack";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddMonsterLootMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 2 x Bottle Bomb, 8 x Metal, 2 x C4";
        StartCoroutine(StopItemPickupsMsgs());



    }


    /// <summary>
    /// The small, medium and big animal loot messages differ only in the quantities they print.
    /// </summary>
    public void AddSmallAnimalLootMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 1 x Meat, 1 x Animal Fat, 1 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddMediumAnimalLootMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 2 x Meat, 2 x Animal Fat, 2 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());



    }


    public void AddBigAnimalLootMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 4 x Meat, 3 x Animal Fat, 3 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());



    }


    public void AddMetalRocksMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 8 x Metal Ore , 2 x Rocks";
        StartCoroutine(StopItemPickupsMsgs());



    }


    public void AddSulferRocksMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 8 x Sulfer Ore , 2 x Rocks";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddRocksMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 10 x Rocks";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddTreeLogsMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 5 x Wood Logs , 2 x Long Leaf";
        StartCoroutine(StopItemPickupsMsgs());



    }


    public void AddWoodPlanksMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 5 x Wood Planks";
        StartCoroutine(StopItemPickupsMsgs());



    }


    public void AddTrappedAnimalMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Raw Meat";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddTrappedFishMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Raw Fish";
        StartCoroutine(StopItemPickupsMsgs());



    }

    /// <summary>
    /// The fresh and salty bottle-fill messages differ only in text; neither changes the inventory
    /// here.
    /// </summary>
    public void AddCleanWaterMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Filled Bottle With Fresh Water";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void AddSaltWaterMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Filled Bottle With Salty Water";
        StartCoroutine(StopItemPickupsMsgs());



    }

    public void ItemPickupsMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Wood Plank";
        StartCoroutine(StopItemPickupsMsgs());



    }


    /// <summary>
    /// A prompt rather than a pickup, yet it also disappears after five seconds, or at once if
    /// another message replaces it.
    /// </summary>
    public void SearchbodyMsg()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Press Grab To Search Corpse";
        StartCoroutine(StopItemPickupsMsgs());



    }












    /// <summary>
    /// Ammo and weapon messages go through StopMsgs, but the visible result is the same five-second
    /// display.
    /// </summary>
    public void PistolMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Pistol Bullets Added";
        StartCoroutine(StopMsgs());



    }





    public void ShotgunMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Shotgun Bullets Added";
        StartCoroutine(StopMsgs());



    }


    public void SniperMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Sniper Rifle Bullets Added";
        StartCoroutine(StopMsgs());



    }


    public void SMGMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "SMG Bullets Added";
        StartCoroutine(StopMsgs());



    }




    public void RevolverMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Revolver Bullets Added";
        StartCoroutine(StopMsgs());



    }



    public void GrenadeMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Grenade Added";
        StartCoroutine(StopMsgs());



    }




    public void MotolovMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Motolov Cocktail Added";
        StartCoroutine(StopMsgs());



    }



    public void C4Msgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "C4 Explosive Added";
        StartCoroutine(StopMsgs());



    }


    public void BroadSwordMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "BroadSword Added";
        StartCoroutine(StopMsgs());



    }



    public void LongSwordMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "LongSword Added";
        StartCoroutine(StopMsgs());



    }


    public void MetalAxeMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Metal Axe Added";
        StartCoroutine(StopMsgs());



    }


    public void WoodArrowMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Wooden Arrows Added";
        StartCoroutine(StopMsgs());



    }


    public void CrossBowBoltMsgs()
    {


        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Metal CrossBow Bolts Added";
        StartCoroutine(StopMsgs());



    }


    /// <summary>
    /// Uses the same ticket check as StopMsgs, so a call from either routine cancels any older
    /// pending timer of both kinds.
    /// </summary>
    IEnumerator StopItemPickupsMsgs()
    {
        // Draws from shownMsgs too, so a later StopMsgs ticket makes this routine exit without
        // hiding anything.
        int shown = ++shownMsgs;
        yield return new WaitForSeconds(5f);
        if (shown != shownMsgs)
            yield break;

        PlayerMessages.GetComponent<Image>().enabled = false;
        MsgText.text = string.Empty;
        StopCoroutine(StopItemPickupsMsgs());

    }



}
