using UnityEngine;

/// <summary>
/// Mission popups on GP_Manager: every _in shows its popup and every _out hides it. It also applies
/// the video rewards that refill health and bullets.
/// </summary>
public class ExtraItemADs : MonoBehaviour
{
	public GameObject armorPick;
	public GameObject headshoot;
	public GameObject healthfull;
	public GameObject magzinefull;
	public GameObject FreeGrenade;
	public GameObject EnjoyingWindow;

	/// <summary>
	/// Starts the armor picked by GP_manager.usearmor.
	/// </summary>
	public void armorPick_in()
	{
		armorPick.SetActive(true);
		PlayerPref.IsStartArmor = true;
		gameObject.GetComponent<GP_manager>().StartArmor();
	}

	public void headshoot_in()
	{
		headshoot.SetActive(true);
	}

	public void healthfull_in()
	{
		healthfull.SetActive(true);
	}

	public void Resetmagzine()
	{
		magzinefull.SetActive(true);
	}

	public void FreeGrenade_in()
	{
		FreeGrenade.SetActive(true);
	}

	public void EnjoyingWindwoAnimate_in()
	{
		EnjoyingWindow.SetActive(true);
	}

	public void EnjoyingWindwoAnimate_out()
	{
		EnjoyingWindow.SetActive(false);
	}

	public void RateusAnimate_out()
	{
		EnjoyingWindow.SetActive(false);
	}

	public void HealthAdsByVedioAds()
	{
		GameObject.Find("FPS Player").GetComponent<FPSPlayer>().hitPoints = 100;
		gameObject.GetComponent<GP_manager>().Health(100);
		healthfull_in();
	}

	/// <summary>
	/// Fills the magazine: the bullets left come back to the full count.
	/// </summary>
	public void BulletAdsByVedioAds()
	{
		PlayerPref.BulletLeft = PlayerPref.Ammo;
		gameObject.GetComponent<GP_manager>().Ammo();
		Resetmagzine();
	}
}
