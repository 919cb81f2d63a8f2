using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu manager. Start loads the saved totals into PlayerPref, so a reward granted in the menu adds
/// to the saved amount; the menu's texts show PlayerPref's totals.
/// </summary>
public class MM_manager : MonoBehaviour
{
	public MM_Levelselection OBLevelselection;

	public Text TxtCash;
	public Text TxtMedal;
	public Text TxtGarnade;
	public Text TxtArmor;

	void Start()
	{
		PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
		PlayerPref.TotalMedal = PlayerPrefs.GetInt("TotalMedal");
		PlayerPref.TotalGrenade = PlayerPrefs.GetInt("TotalGarnade");
		PlayerPref.TotalArmor = PlayerPrefs.GetInt("TotalArmor");
		ResetDoler();
	}

	public void ResetDoler()
	{
		TxtCash.text = PlayerPref.TotalDoller.ToString();
		TxtMedal.text = PlayerPref.TotalMedal.ToString();
		TxtGarnade.text = PlayerPref.TotalGrenade.ToString("00");
		TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
	}

	/// <summary>
	/// A car bought in the shop is paid from the saved cash, so the cash is read back on leaving.
	/// </summary>
	public void ShoptoMenu()
	{
		PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
		ResetDoler();
	}

	[System.Serializable]
	public class MM_Levelselection
	{
		// One per level: LoadingSlder[level - 1] shows that level's loading progress.
		public Slider[] LoadingSlder;
	}
}
