using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static game state shared by the menu and the missions. Statics survive scene loads, so what the
/// menu sets here is what the mission reads. The saved totals live in PlayerPrefs; these are the
/// running copies.
/// </summary>
public static class PlayerPref
{
	public static int LevelNo;
	public static int MissionNo;
	public static string MissionName;
	public static string MissionTask;
	public static bool IsComeFromMenu;
	public static Slider Menu_Loading;

	public static int TotalEnemy;
	public static int KillEnemy;

	public static int TotalDoller;
	public static int TotalMedal;
	public static int TotalGrenade;
	public static int TotalArmor;
	public static int TotalQuest;
	public static float TotalTimePlayed;

	public static int Health;
	public static int Fov;
	public static bool IsZoom;
	public static bool IsGameOver;
	public static bool IsGamePause;
	public static bool IsPickArmor;
	public static bool IsStartArmor;
	public static bool isGarnadeThrough;
	public static bool isMinesTextShow;
	public static bool is_apply_chang;

	public static GameObject CurrentGun;
	public static string CurrentWeaponName;
	public static int BulletLeft;
	public static int Ammo;

	public static string RewardedBonusType;

	public static bool isExtraItemPick;
	public static int TotalExtraTask;
	public static int ExtraTask_achivement;
	public static int DefuseBombTime;
}
