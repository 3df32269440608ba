/*
 * Runs the weapon shop. Each weapon's ownership flag is loaded from PlayerPrefs, the cash balance
 * is read on Start, and each weapon shows either a buy button or a play button. Cash-priced
 * weapons check the balance, deduct the price, and save the flag and the new balance. Otherwise
 * the out-of-cash panel is shown. The bow, the rifle and the cash reward go through
 * UIData.ShowAdXX with successstate set to 2, 3 or 1, and separate public success methods apply
 * the result. After each change, Start runs again to reload cash and refresh the buttons.
 */
using UnityEngine.UI;
using UnityEngine;



public class WeaponSelection : MonoBehaviour
{
	public Text plyerCash;
	public GameObject outOfCash;
	public GameObject WeaponHolder;

	/// <summary>
	/// Despite the names, 0 means not owned and 1 or more means unlocked. PlayerPrefs.GetInt
	/// returns 0 for a missing key, so every weapon starts locked.
	/// </summary>
	private int BowLocked;
	private int HuntingRifleLocked;
	private int IronSpearLocked;
	private int RifleLocked;
	private int RevolverLocked;
	private int ShotgunLocked;
	private int WoodenSpearLocked;

	private int BowPrice = 2000;
	private int RiflePrice = 4000;
	private int ShotgunPrice = 6000;
	private int HuntingRiflePrice = 8000;
	private int WoodenSpearPrice = 10000;
	private int IronSpearPrice = 12000;
    /// <summary>
    /// With a price of 0, any non-negative cash passes the check and nothing is deducted.
    /// </summary>
    private int RevolverPrice = 0;  

	public int cash;   // player cash


	/// <summary>
	/// Button set numbers do not follow weapon order: 1 bow, 2 rifle, 3 shotgun, 4 hunting rifle, 5
	/// wooden spear, 6 iron spear.
	/// </summary>
	public GameObject buyBTN1;
	public GameObject playBTN1;

	public GameObject buyBTN2;
	public GameObject playBTN2;

	public GameObject buyBTN3;
	public GameObject playBTN3;
	public GameObject priceBTN3;

	public GameObject buyBTN4;
	public GameObject playBTN4;
	public GameObject priceBTN4;

	public GameObject buyBTN5;
	public GameObject playBTN5;
	public GameObject priceBTN5;

	public GameObject buyBTN6;
	public GameObject playBTN6;
	public GameObject priceBTN6;

	public GameObject buyBTN7;
	public GameObject playBTN7;
	public GameObject priceBTN7;

    



	void Awake()
	{
		// Flags are read only here, so the purchase methods update these fields as well as
		// PlayerPrefs to keep the two in step.
		BowLocked = PlayerPrefs.GetInt("BowLocked"); // locked state
		HuntingRifleLocked = PlayerPrefs.GetInt("HuntingRifleLocked");
		IronSpearLocked = PlayerPrefs.GetInt("IronSpearLocked");
		RifleLocked = PlayerPrefs.GetInt("RifleLocked");
		RevolverLocked = PlayerPrefs.GetInt("RevolverLocked");
		ShotgunLocked = PlayerPrefs.GetInt("ShotgunLocked");
		WoodenSpearLocked = PlayerPrefs.GetInt("WoodenSpearLocked");
	}

	void Start()
	{
		// Start also runs after every unlock, so this reload picks up the balance just saved.
		cash = PlayerPrefs.GetInt("playerCash");

        // Stores the revolver as owned on each Start. The RevolverLocked field keeps the value
        // Awake read, and no revolver buttons are refreshed here.
        PlayerPrefs.SetInt("RevolverLocked", 1);

        showcash();
		unLockBow();
		unlockHuntingRifle();
		unlockIronSpear();
		unlockRifle();
		unlockShotgun();
		unlockWoodenSpear();

	}

	/// <summary>
	///  show cash value
	/// </summary>
	private void showcash()
	{
		plyerCash.text = "" + cash;
	}

	public void getcash()
	{
		
		print("旧的"+UIData.successstate);
		// Marks the pending ad as the cash reward with code 1; the bow uses 2 and the rifle 3.
		UIData.successstate = 1;
		print("新的" + UIData.successstate);
		UIData._Instance.ShowAdXX();
		
	}

	public void getcashsuccess()
    {
		print("加钱");
		// 增加
		cash = cash + 2000;
		PlayerPrefs.SetInt("playerCash", cash);
		GameManager.PLAYER_CASH = cash;
		showcash();

    }



    // Update is called once per frame
    void Update () 
	{
	   
	}


	private void unLockBow()  // 0
	{
		// A stored negative value matches neither branch and leaves both buttons as they are.
		if (BowLocked == 0)
		{
			buyBTN1.SetActive(true);
			playBTN1.SetActive(false);
		}
		else if (BowLocked >= 1) 
		{
			buyBTN1.SetActive(false);
		   	playBTN1.SetActive(true); 
		}
	}

	private void unlockHuntingRifle() // 1
	{
		if (HuntingRifleLocked == 0)
		{
			buyBTN4.SetActive(true);
			playBTN4.SetActive(false);
		}
		else if(HuntingRifleLocked >= 1)
		{
			buyBTN4.SetActive(false);
			// Price objects exist only for sets 3 to 6, so the bow and rifle branches hide just
			// the buy button.
			priceBTN4.SetActive(false);
			playBTN4.SetActive(true);
		}
	}

	private void unlockIronSpear() // 2
	{
		if (IronSpearLocked == 0) 
		{ 
			buyBTN6.SetActive(true);
			playBTN6.SetActive(false);
		}
		else if (IronSpearLocked >= 1)
		{
			buyBTN6.SetActive(false);
	     	priceBTN6.SetActive(false);
			playBTN6.SetActive(true);
		}
	}

	private void unlockRifle() // 3
	{
		if (RifleLocked == 0)
		{
			buyBTN2.SetActive(true);
			playBTN2.SetActive(false);
		}
		else if(RifleLocked >= 1)
		{
			buyBTN2.SetActive(false);
			playBTN2.SetActive(true);
		}
	}

	private void unlockShotgun() //5
	{
		if (ShotgunLocked == 0)
		{
			buyBTN3.SetActive(true);
			playBTN3.SetActive(false);
		}
		else if (ShotgunLocked >= 1)
		{
			buyBTN3.SetActive(false);
			priceBTN3.SetActive(false);
			playBTN3.SetActive(true);
		}
	}

	private void unlockWoodenSpear() // 6
	{
		if (WoodenSpearLocked == 0)
		{
			buyBTN5.SetActive(true);
			playBTN5.SetActive(false);
		}
		else if (WoodenSpearLocked >= 1)
		{
			buyBTN5.SetActive(false);
			priceBTN5.SetActive(false);
			playBTN5.SetActive(true);
		}
	}

	private void ShowOutOfCash()
	{
		// Swaps the weapon panel for the out-of-cash panel; backToSelection reverses the swap.
		WeaponHolder.SetActive(false);
		outOfCash.SetActive(true);
	}

	public void backToSelection()
	{
		WeaponHolder.SetActive(true);
		outOfCash.SetActive(false);
	}


	public void unlockWeaponBow()
	{
		UIData.successstate = 2;
		UIData._Instance.ShowAdXX();

	}


    public void LockBowsuccess()
	{
		BowLocked = 1;
		PlayerPrefs.SetInt("BowLocked", BowLocked);
		unLockBow();
		// Start reloads cash and reruns every refresh, including unLockBow.
		Start();

    }


	public void unlockWeaponHuntingRifle()
	{
		print("金额=========================" + cash);
		// Buying needs at least the price, so 9000 against 8000 leaves 1000. The else-if tests the
		// complement, so exactly one branch runs.
		if (cash < HuntingRiflePrice)  // check does player have enough cash to unlock weapon
        {
			ShowOutOfCash();
        }
		else if (cash >= HuntingRiflePrice)
		{
			cash = cash - HuntingRiflePrice;
			// The new balance must be saved before Start runs, because Start reloads cash from
			// PlayerPrefs and would otherwise restore the old amount.
			PlayerPrefs.SetInt("playerCash", cash);
			HuntingRifleLocked = 1;
			PlayerPrefs.SetInt("HuntingRifleLocked", HuntingRifleLocked);
			unlockHuntingRifle();
			Start();
		}
	}



	public void unlockWeaponIrondSpear()
	{
		print("金额=========================" + cash);
		if (cash < IronSpearPrice)  // check does player have enough cash to unlock weapon
		{
			ShowOutOfCash(); 
		}
		else if (cash >= IronSpearPrice)
		{
			cash = cash - IronSpearPrice;
			PlayerPrefs.SetInt("playerCash", cash);
			IronSpearLocked = 1;
			PlayerPrefs.SetInt("IronSpearLocked", IronSpearLocked);
			unlockIronSpear();
			Start();
		}
	}


	public void unlockWeaponRifle()
	{
		UIData.successstate = 3;
		UIData._Instance.ShowAdXX();
	}

    public void LockRiflesuccess()
    {
        RifleLocked = 1;
        PlayerPrefs.SetInt("RifleLocked", RifleLocked);
        unlockRifle();
        Start();
    }


	public void unlockWeaponRevolver()
	{
		print("金额=========================" + cash);
		if (cash < RevolverPrice)  // check does player have enough cash to unlock weapon
		{
			ShowOutOfCash();

		}else if (cash >= RevolverPrice)
        {
			cash = cash - RevolverPrice;
			PlayerPrefs.SetInt("playerCash", cash);
			RevolverLocked = 1;
			PlayerPrefs.SetInt("RevolverLocked", RevolverLocked);
			// No revolver button refresh follows, only the reload that Start performs.
			Start();
		}
        
	}

	public void unlockWeaponShotgun()
	{
		print("金额=========================" + cash);
		if (cash < ShotgunPrice)  // check does player have enough cash to unlock weapon
		{
			ShowOutOfCash();
		}
		else if (cash >= ShotgunPrice)
		{
			cash = cash - ShotgunPrice;
			PlayerPrefs.SetInt("playerCash", cash);
			ShotgunLocked = 1;
			PlayerPrefs.SetInt("ShotgunLocked", ShotgunLocked);
			unlockShotgun();
			Start();
		}
	}

	public void unlockWeaponWoodenSpear()
	{
		print("金额=========================" + cash);
		if (cash < WoodenSpearPrice)  // check does player have enough cash to unlock weapon
		{
			ShowOutOfCash();
		}
		else if (cash >= WoodenSpearPrice)
		{
			cash = cash - WoodenSpearPrice;
			PlayerPrefs.SetInt("playerCash", cash);
			WoodenSpearLocked = 1;
			PlayerPrefs.SetInt("WoodenSpearLocked", WoodenSpearLocked);
			unlockWoodenSpear();
			Start();
		}
	}
}
