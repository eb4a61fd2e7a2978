using UnityEngine;

/// <summary>
/// Saves and restores, per weapon, the reserve count held in the inventory bank and the count
/// loaded in the gun, using PlayerPrefs keys named after the fields.
/// </summary>
public class SaveLoadAmmo : MonoBehaviour
{
    private vp_PlayerInventory m_Inventory;

    private vp_Inventory theInventory;

    private vp_FPPlayerEventHandler m_Player;

    public int isgameloadedfrommenu;

    public int SniperBulletsSaveclip;
    public int SniperBulletsSaveingun;
    public int ShotgunBulletsSaveclip;
    public int ShotgunBulletsSaveingun;
    public int PistolBulletsSaveclip;
    public int PistolBulletsSaveingun;
    public int SMGBulletsSaveclip;
    public int SMGBulletsSaveingun;
    public int RevolverBulletsSaveclip;
    public int RevolverBulletsSaveingun;
    public int CBoltBulletsSaveclip;
    public int CBoltBulletsSaveingun;
    public int ArrowBulletsSaveclip;
    public int ArrowBulletsSaveingun;

	/// <summary>
	/// Start runs before any save or load can be called from outside, so theInventory and m_Player
	/// are set by then; calling SaveAllAmmo earlier would hit null references.
	/// </summary>
	void Start ()//get the player, its inventory and the inventory object
	{
		m_Player = GetComponentInChildren<vp_FPPlayerEventHandler>();
		m_Inventory = GetComponentInChildren<vp_PlayerInventory>();
        theInventory = FindObjectOfType(typeof(vp_Inventory)) as vp_Inventory;
	}

    /// <summary>
    /// Each helper writes two keys; a weapon whose unit type is not in the inventory writes
    /// nothing, so its old keys stay as they were.
    /// </summary>
    public void SaveAllAmmo()
    {
        SaveAmmo();
        SaveAmmo1();
        SaveAmmoPistol();
        SaveAmmoSMG();
        SaveAmmoRevolver();
        SaveAmmoCrossBow();
        SaveAmmoBow();
    }

    /// <summary>
    /// Order does not matter here since each helper touches only its own bank and slot.
    /// </summary>
    public void LoadAllAmmo()
    {
        loadammo();
        loadammo1();
        loadammoPistol();
        loadammoSMG();
        loadammoRevolver();
        loadammoCrossBow();
        loadammoBow();
    }

    /// <summary>
    /// The key prefix says Sniper but the bank matched is named MachinegunBullet and the in-gun
    /// count comes from slot 14; the three must stay paired the same way in loadammo.
    /// </summary>
    public void SaveAmmo()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "MachinegunBullet";
        // Every bank whose unit type name matches is visited; with two matching banks the last
        // one's count wins in the saved key.
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                SniperBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("SniperBulletsSaveclip", SniperBulletsSaveclip);
                //get ammo in the gun
                SniperBulletsSaveingun = m_Player.Slot14AmmoCount.Get();
                PlayerPrefs.SetInt("SniperBulletsSaveingun", SniperBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// Shotgun shells pair with slot 13; loadammo1 must use the same key names and slot.
    /// </summary>
    public void SaveAmmo1()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "ShotgunShell";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                ShotgunBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("ShotgunBulletsSaveclip", ShotgunBulletsSaveclip);
                //get ammo in the gun
                ShotgunBulletsSaveingun = m_Player.Slot13AmmoCount.Get();
                PlayerPrefs.SetInt("ShotgunBulletsSaveingun", ShotgunBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// The bank name "Bullet" pairs with slot 11; the name comparison is exact and case sensitive.
    /// </summary>
    public void SaveAmmoPistol()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "Bullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                PistolBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("PistolBulletsSaveclip", PistolBulletsSaveclip);
                //get ammo in the gun
                PistolBulletsSaveingun = m_Player.Slot11AmmoCount.Get();
                PlayerPrefs.SetInt("PistolBulletsSaveingun", PistolBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// The bank name "smgbullet" pairs with slot 16.
    /// </summary>
    public void SaveAmmoSMG()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "smgbullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                SMGBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("SMGBulletsSaveclip", SMGBulletsSaveclip);
                //get ammo in the gun
                SMGBulletsSaveingun = m_Player.Slot16AmmoCount.Get();
                PlayerPrefs.SetInt("SMGBulletsSaveingun", SMGBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// The bank name "revbullet" pairs with slot 12.
    /// </summary>
    public void SaveAmmoRevolver()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "revbullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                RevolverBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("RevolverBulletsSaveclip", RevolverBulletsSaveclip);
                //get ammo in the gun
                RevolverBulletsSaveingun = m_Player.Slot12AmmoCount.Get();
                PlayerPrefs.SetInt("RevolverBulletsSaveingun", RevolverBulletsSaveingun);
            }
        }
    }

        /// <summary>
        /// The bank name "NewMetalBolt" pairs with slot 4.
        /// </summary>
        public void SaveAmmoCrossBow()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "NewMetalBolt";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                CBoltBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("CBoltBulletsSaveclip", CBoltBulletsSaveclip);
                //get ammo in the gun
                CBoltBulletsSaveingun = m_Player.Slot4AmmoCount.Get();
                PlayerPrefs.SetInt("CBoltBulletsSaveingun", CBoltBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// The bank name "Arrow_bullet" pairs with slot 18.
    /// </summary>
    public void SaveAmmoBow()
    {
        vp_UnitBankInstance bank = null;
        string ammoName = "Arrow_bullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" name
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                // register the bank count to the variable
                ArrowBulletsSaveclip = bank.Count;
                //save the bank amount
                PlayerPrefs.SetInt("ArrowBulletsSaveclip", ArrowBulletsSaveclip);
                //get ammo in the gun
                ArrowBulletsSaveingun = m_Player.Slot18AmmoCount.Get();
                PlayerPrefs.SetInt("ArrowBulletsSaveingun", ArrowBulletsSaveingun);
            }
        }
    }
    //the variable is a bank amount for the ammo/magazines
    //or better said "ammo counter for clip"
    public void loadammo()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so loading before any save empties this
        // bank.
        SniperBulletsSaveclip = PlayerPrefs.GetInt("SniperBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "MachinegunBullet";
        // Nothing is restored if no bank has this unit type name; the field still holds the value
        // just read.
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = SniperBulletsSaveclip;//sets the count to actual count
                // The count is written directly and then again through the inventory, so both the
                // bank and the inventory end up with the saved value.
                m_Inventory.TrySetUnitCount(bank, SniperBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                SniperBulletsSaveingun = PlayerPrefs.GetInt("SniperBulletsSaveingun");
                // The in-gun count is read only inside the match, so a missing bank also leaves
                // slot 14 untouched.
                m_Player.Slot14AmmoCount.Set(SniperBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// Restores the values written by SaveAmmo1 using the same keys and slot 13.
    /// </summary>
    public void loadammo1()
    {
        ShotgunBulletsSaveclip = PlayerPrefs.GetInt("ShotgunBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "ShotgunShell";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = ShotgunBulletsSaveclip;//sets the count to actual count
                m_Inventory.TrySetUnitCount(bank, ShotgunBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                ShotgunBulletsSaveingun = PlayerPrefs.GetInt("ShotgunBulletsSaveingun");
                m_Player.Slot13AmmoCount.Set(ShotgunBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// Restores the values written by SaveAmmoPistol using the same keys and slot 11.
    /// </summary>
    public void loadammoPistol()
    {
        PistolBulletsSaveclip = PlayerPrefs.GetInt("PistolBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "Bullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = PistolBulletsSaveclip;//sets the count to actual count
                m_Inventory.TrySetUnitCount(bank, PistolBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                PistolBulletsSaveingun = PlayerPrefs.GetInt("PistolBulletsSaveingun");
                m_Player.Slot11AmmoCount.Set(PistolBulletsSaveingun);
            }
        }
    }
    /// <summary>
    /// Restores the values written by SaveAmmoSMG using the same keys and slot 16.
    /// </summary>
    public void loadammoSMG()
    {
        SMGBulletsSaveclip = PlayerPrefs.GetInt("SMGBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "smgbullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = SMGBulletsSaveclip;//sets the count to actual count
                m_Inventory.TrySetUnitCount(bank, SMGBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                SMGBulletsSaveingun = PlayerPrefs.GetInt("SMGBulletsSaveingun");
                m_Player.Slot16AmmoCount.Set(SMGBulletsSaveingun);
            }
        }
    }
    /// <summary>
    /// Restores the values written by SaveAmmoRevolver using the same keys and slot 12.
    /// </summary>
    public void loadammoRevolver()
    {
        RevolverBulletsSaveclip = PlayerPrefs.GetInt("RevolverBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "revbullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = RevolverBulletsSaveclip;//sets the count to actual count
                m_Inventory.TrySetUnitCount(bank, RevolverBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                RevolverBulletsSaveingun = PlayerPrefs.GetInt("RevolverBulletsSaveingun");
                m_Player.Slot12AmmoCount.Set(RevolverBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// Restores the values written by SaveAmmoCrossBow using the same keys and slot 4.
    /// </summary>
    public void loadammoCrossBow()
    {
        CBoltBulletsSaveclip = PlayerPrefs.GetInt("CBoltBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "NewMetalBolt";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = CBoltBulletsSaveclip;//sets the count to actual count
                m_Inventory.TrySetUnitCount(bank, CBoltBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                CBoltBulletsSaveingun = PlayerPrefs.GetInt("CBoltBulletsSaveingun");
                m_Player.Slot4AmmoCount.Set(CBoltBulletsSaveingun);
            }
        }
    }

    /// <summary>
    /// Restores the values written by SaveAmmoBow using the same keys and slot 18.
    /// </summary>
    public void loadammoBow()
    {
        ArrowBulletsSaveclip = PlayerPrefs.GetInt("ArrowBulletsSaveclip");
        vp_UnitBankInstance bank = null;
        //you will need to set the unit type name manually
        //with the original name of an ammo - if that clip is used to fill the gun
        string ammoName = "Arrow_bullet";
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            // get the name of the ammo clip, Variable is your "ammo clip" UNIT TYPE
            if (theInventory.InternalUnitBanks[i].UnitType.name == ammoName)
            {
                bank = theInventory.InternalUnitBanks[i]; //gets the actual bank
                //sets the ammo :)
                bank.Count = ArrowBulletsSaveclip;//sets the count to actual count
                m_Inventory.TrySetUnitCount(bank, ArrowBulletsSaveclip);//tries to set the count
                //need to load what ammo u had in bullet chamber
                ArrowBulletsSaveingun = PlayerPrefs.GetInt("ArrowBulletsSaveingun");
                m_Player.Slot18AmmoCount.Set(ArrowBulletsSaveingun);
            }
        }
    }

        /// <summary>
        /// Clears every PlayerPrefs key in the game, not only the ammo keys, including vehicle,
        /// player and monster entries.
        /// </summary>
        public void deleteprefs()
    {
        PlayerPrefs.DeleteAll();
    }
}
