/*
 * Grants in-game rewards after Android ad events and bridges calls to the Android activity. Awake
 * keeps one shared instance in m_Android_Unity_Ads, and ChaPingShow, ShiPinShow and Quit each call
 * a named Java method on the current UnityPlayer activity. Other code sets
 * PlayerPref.RewardedBonusType before an ad is shown, and VideoHandleAds later reads that string
 * to choose the reward. The chosen case updates the static PlayerPref totals, saves them with
 * PlayerPrefs and refreshes the reward panel or the scene managers, then the string is cleared.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.UI;


public class Android_Unity_Ads : MonoBehaviour
{
    /// <summary>
    /// Its children named RewardText, grenade, armor, medal and cash are looked up by name on every
    /// reward. Transform.Find returns null for a missing child, so renaming one makes the matching
    /// case throw.
    /// </summary>
    public GameObject RewardAds;
    /// <summary>
    /// Health bar image that the full-health case fills to 1 and shows, while hp1 is hidden.
    /// </summary>
    public Image hp;
    public Image hp1;
    /// <summary>
    /// Written by Setid; nothing in this class reads it.
    /// </summary>
    public int UIid;
    public GameObject RewardAds_panal;
    /// <summary>
    /// Gameplay-scene manager; null-checked in most cases so rewards can fire from scenes without
    /// it.
    /// </summary>
    public GameObject GP_manager;
    /// <summary>
    /// Main-menu manager; when present, ResetDoler is called after the menu-side rewards change the
    /// totals.
    /// </summary>
    public GameObject MM_manager;
    public static Android_Unity_Ads m_Android_Unity_Ads;
    /// <summary>
    /// Static id passed to the Java ShowChaPing method, shared by every instance.
    /// </summary>
    public static int chaPing_id;
    void Awake()
    {
        // The first instance to wake becomes the shared one.
        if (m_Android_Unity_Ads == null)
        {
            m_Android_Unity_Ads = this;
        }
        else if (m_Android_Unity_Ads != null)
        {
            // Later copies destroy their whole GameObject, not just this component, so other
            // components on it go too.
            Destroy(gameObject);
        }
    }
    void Start()
    {

    }
    public void ChaPingShow()
    {

        // Reaches the running Android activity through UnityPlayer.currentActivity so the Java
        // side can be called by method name.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("ShowChaPing", chaPing_id);
    }

    public void ShiPinShow()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Declared as returning a string, but the result is discarded.
        jo.Call<string>("buy", 0);
    }

    public void Quit()
    {
        Debug.Log("miroro-----------------quit");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Passes 1 to the activity's OutGame method.
        jo.Call("OutGame", 1);
    }

    public void Setid(int id)
    {
        UIid = id;
    }

    /// <summary>
    /// Dispatches on PlayerPref.RewardedBonusType, not on _id. Example: with TotalDoller at 50 and
    /// the 20-cash case selected, the total becomes 70, is saved under "TotalDoller", and the cash
    /// icon alone is shown.
    /// </summary>
    public void VideoHandleAds(string _id)
    {
        // Case labels must match the strings set before the ad exactly. An unmatched or empty type
        // falls to a case that does nothing.
        switch (PlayerPref.RewardedBonusType)
        {
            case "现金":
                RewardAds_panal.SetActive(true);
                // Each panel case sets the text and then shows exactly one of the four icons,
                // hiding the rest.
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 20";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 20;
                // The static total is changed first and then persisted, so the value in memory and
                // the stored value stay equal.
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                Debug.Log("1");
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "奖章":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "奖章 + 3";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(true);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalMedal += 3;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "手榴弹":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "手榴弹 + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "装甲":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "装甲 + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(true);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "Playmode_Health":
                // Health and bullet rewards are delegated to the ExtraItemADs component and do
                // nothing without a gameplay manager.
                if (GP_manager != null)
                    GP_manager.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();
                break;
            case "Playmode_Bullet":
                if (GP_manager != null)
                    GP_manager.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                break;
            // The position of default inside the switch does not change which case runs.
            default:
                break;
            case ("播放"):
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "手榴弹 + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case ("Playmode_Armor"):
                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                if (GP_manager != null)
                {
                    // The gameplay armor counter is written directly because this case skips the
                    // reward panel.
                    GP_manager.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
                    GP_manager.GetComponent<GP_manager>().ArmorAdsShow();
                }
                break;
            case (""):
                break;
            case ("现金1"):
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 30";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 30;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                Debug.Log("1");
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case ("满血"):
                hp.fillAmount = 1;
                hp.gameObject.SetActive(true);
                // Looks up the player by the object name "FPS Player" and sets hitPoints to 100.
                // Renaming that object makes this lookup return null.
                GameObject.Find("FPS Player").GetComponent<FPSPlayer>().hitPoints = 100;
                hp1.gameObject.SetActive(false);
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case ("现金奖章"):
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 30，奖章 + 30";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 30;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                PlayerPref.TotalMedal += 30;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                // Unlike the other GP_manager calls, this one is not null-checked, so the case
                // expects a gameplay manager to be assigned. Home is called after both totals are
                // saved.
                GP_manager.GetComponent<GP_manager>().Home();
                Debug.Log("1");
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case ("现金奖章1"):
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 30，奖章 + 30";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);
                PlayerPref.TotalDoller += 30;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                PlayerPref.TotalMedal += 30;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                GP_manager.GetComponent<GP_manager>().Home();
                Debug.Log("1");
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
        }
        // Clearing the type after every case means a repeated callback with no new type set grants
        // nothing.
        PlayerPref.RewardedBonusType = "";
    }


}
