/*
 * Keeps one weapon object in the scene, chosen by the static SELECTED_WEAPON index that
 * WeaponManager sets before loading a level. On Start, that index picks a Use method, which
 * activates the chosen weapon and destroys the other six. Because the others are destroyed rather
 * than hidden, the choice holds for the rest of the scene.
 */
using UnityEngine;

public class WeapomSwitchManager : MonoBehaviour
{
	public GameObject Bow;
	public GameObject HuntingRifle;
	public GameObject IronSpear;
	public GameObject Rifle;
	public GameObject Revolver;
	public GameObject Shotgun;
	public GameObject WoodenSpear;
	

	/// <summary>
	/// Static, so the value survives scene loads; it defaults to 0, the bow.
	/// </summary>
	public static int SELECTED_WEAPON = 0;  // selection




    void Awake()
    {

	}



	void Start()
	{
	   switchManager(SELECTED_WEAPON);
	}


	/// <summary>
	///  switch methods // 0 - bow, 1 - hunting_rifle, 2 - iron_spear, 3 - rifle, 4 - revolver, 5 - shot_gun, 6 - wooden_spear
	/// </summary>
	/// <param name="weaponIndex"></param>
	public void switchManager(int weaponIndex)
	{
		// An index outside 0 to 6 matches no case and leaves every weapon untouched.
		switch(weaponIndex)
		{
			case 0:
			UseBow();
			break;

			case 1:
			UseHuntingRifle();
			break;

			case 2:
			UseIronSpear();
			break; 

			case 3:
			UseRifle();
			break;

			case 4:
			UseRevolver();
			break;

			case 5:
			UseShotgun();
			break;

			case 6:
			UseWoodenSpear();
			break;
		}
	}

	private void UseBow()
	{
		Bow.SetActive(true);
		// Destroyed objects cannot be reactivated, so a second call to switchManager in the same
		// scene can only reach weapons that still exist.
		Destroy(HuntingRifle);
		Destroy(IronSpear);
		Destroy(Rifle);
		Destroy(Revolver);
		Destroy(Shotgun);
		Destroy(WoodenSpear);

	}

	private void UseHuntingRifle()
	{
		HuntingRifle.SetActive(true);
		Destroy(Bow);
		Destroy(IronSpear);
		Destroy(Rifle);
		Destroy(Revolver);
		Destroy(Shotgun);
		Destroy(WoodenSpear);

	}

	private void UseIronSpear()
	{
		IronSpear.SetActive(true);
		Destroy(Bow);
		Destroy(HuntingRifle);
		Destroy(Rifle);
		Destroy(Revolver);
		Destroy(Shotgun);
		Destroy(WoodenSpear);

	}

	private void UseRifle()
	{
		Rifle.SetActive(true);
		Destroy(Bow);
		Destroy(IronSpear);
		Destroy(HuntingRifle);
		Destroy(Revolver);
		Destroy(Shotgun);
		Destroy(WoodenSpear);

	}

	private void UseRevolver()
	{
		Revolver.SetActive(true);
		Destroy(Bow);
		Destroy(IronSpear);
		Destroy(Rifle);
		Destroy(HuntingRifle);
		Destroy(Shotgun);
		Destroy(WoodenSpear);


	}

	private void UseShotgun()
	{
		Shotgun.SetActive(true);
		Destroy(Bow);
		Destroy(IronSpear);
		Destroy(Rifle);
		Destroy(Revolver);
		Destroy(HuntingRifle);
		Destroy(WoodenSpear);
	}

	private void UseWoodenSpear()
	{
		WoodenSpear.SetActive(true);
		Destroy(Bow);
		Destroy(IronSpear);
		Destroy(Rifle);
		Destroy(Revolver);
		Destroy(Shotgun);
		Destroy(HuntingRifle);
	}
}
