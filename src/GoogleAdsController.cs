/*
 * A single scene MonoBehaviour gives in-game rewards once the player has watched a video ad, and
 * shows or hides the reward popup. Each ad network has its own completion callback: Google
 * rewarded video, Vungle's finished event, Unity Ads' show result, and an Android bridge that
 * calls SetVivo. Every callback switches on PlayerPref.RewardedBonusType, adds to a static total,
 * saves that total with PlayerPrefs and refreshes the UI. ShowVideoAD is the only shown method
 * that writes RewardedBonusType, so it must run before the matching callback. Google interstitial
 * and rewarded video reload themselves whenever an ad is closed.
 */
using System;
using UnityEngine;

using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GoogleAdsController : MonoBehaviour
{

    /// <summary>
    /// Singleton reference that Awake sets. Other scripts can reach this controller through it
    /// without searching the scene.
    /// </summary>
    public static GoogleAdsController instance;

    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Google's rewarded video object is a shared singleton, so this field holds the same object as
    /// RewardBasedVideoAd.Instance once RequestRewardBasedVideo has run.
    /// </summary>
    public RewardBasedVideoAd rewardBasedVideo;

    private string iosInterstitialID;
    private string iosBannerID;
    private string iosRewardVideoAdID;
    private string UmengID;
    private string vungleID;
    private string unityID;

    [Header("AdsID")]
    public string AppID;
    int showCount = 1;
    private bool isLoadID = false;
    public AdsType myAdsType;
    /// <summary>
    /// Root of the reward popup. The handlers look up its direct children "RewardText", "grenade",
    /// "armor", "medal" and "cash" by name with Transform.Find, so renaming or re-parenting any of
    /// them breaks the lookup.
    /// </summary>
    public GameObject RewardAds;
    /// <summary>
    /// Panel that every menu-reward branch activates before it fills in the popup.
    /// </summary>
    public GameObject RewardAds_panal;
    /// <summary>
    /// SetVivo reads this scene object, which is a field, and null-checks it. The other handlers
    /// use the MM_manager component on this same GameObject instead.
    /// </summary>
    public GameObject MM_manager;
    /// <summary>
    /// Keeps the first controller as the instance and destroys the GameObject of any later copy,
    /// for example when a scene holding another copy loads.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            if (instance != null)
            {
                // Returning right away stops the duplicate from running anything more in Awake
                // before Destroy takes effect at the end of the frame.
                Destroy(gameObject);
                return;
            }
        }
    }
    // Use this for initialization
    void Start()
    {
    }

    #region BANNER

    public void RequestBanner(bool isBottombar)
    {


    }
    public void ShowBanner(bool isBottombar)
    {
    }

    public void HideBanner()
    {
        // The guard makes HideBanner a no-op when no banner has been created yet.
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    #endregion BANNER

    #region Interstitial

    /// <summary>
    /// Each call builds a new InterstitialAd, attaches the close handler to it and starts loading
    /// with an empty request. Nothing is shown here.
    /// </summary>
    public void RequestInterstitial()
    {
        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(iosInterstitialID);
        // The handler is subscribed to this new instance. Closing this ad triggers
        // HandleInterstitialClosed, which calls back into this method, so after every close a
        // fresh interstitial is already loading.
        this.interstitial.OnAdClosed +=
            new System.EventHandler<System.EventArgs>(this.HandleInterstitialClosed);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);

    }


    public bool ShowInterstitial()
    {
        return true;

    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // Loading again right after the close means the next interstitial is ready without a
        // separate request call.
        RequestInterstitial();
    }

    #endregion Interstitial

    #region RewardBasedVideo

    /// <summary>
    /// Subscribes the reward and close handlers on the shared rewarded video singleton and starts
    /// loading an ad under the stored reward ad unit id.
    /// </summary>
    void RequestRewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        // RewardBasedVideoAd.Instance always returns the same object, so this assignment never
        // replaces a previous ad.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed +=
            new System.EventHandler<System.EventArgs>(this.HandleRewardBasedVideoClosed);
        this.rewardBasedVideo.LoadAd(request, iosRewardVideoAdID);
    }


    public void ShowRewardBasedVideo()
    {


    }


    /// <summary>
    /// Google's reward callback. The reward type and amount in args are only logged. What the
    /// player actually gets depends on PlayerPref.RewardedBonusType, which must already be set when
    /// the ad finishes.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        print(
            "HandleRewardBasedVideoRewarded event received for "
            + args.Amount.ToString() + " " + type);

        // A value that matches no case grants nothing and shows no popup.
        switch (PlayerPref.RewardedBonusType)
        {
            case "Cash":
                // Each menu-reward branch follows the same order: open the panel, set the label,
                // show only the matching icon child, raise and save the total, then refresh the
                // money display through MM_manager on this GameObject.
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Cash + 20";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);

                // Cash adds 20 in this handler, so a total of 100 becomes 120. The Unity Ads
                // handler below adds 15 instead.
                PlayerPref.TotalDoller += 20;
                // The static field holds the live value and PlayerPrefs keeps it across sessions.
                // Both are written so the next launch starts from the new total.
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                gameObject.GetComponent<MM_manager>().ResetDoler();
                break;
            case "Medal":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Medal + 3";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(true);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);

                PlayerPref.TotalMedal += 3;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                gameObject.GetComponent<MM_manager>().ResetDoler();
                break;
            case "Grenade":

                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Grenade + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalGrenade += 1;
                // The grenade total is saved under the key "TotalGarnade" as written. Any code
                // that loads the grenade count must use this same key.
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                gameObject.GetComponent<MM_manager>().ResetDoler();
                break;
            case "Armor":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Armor + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(true);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);

                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                gameObject.GetComponent<MM_manager>().ResetDoler();
                break;
            // The Playmode_ cases are handled during gameplay. They need the ExtraItemADs or
            // GP_manager component on this same GameObject and do not use the reward popup.
            case "Playmode_Health":
                gameObject.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();

                break;
            case "Playmode_Bullet":
                gameObject.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                break;
            case "Playmode_Grenade":
                print("Sam Doe  in1=   " + PlayerPref.RewardedBonusType);
                // Playmode_Grenade raises and saves the grenade total, lets ExtraItemADs react,
                // then copies the new count into the gameplay grenade text.
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                gameObject.GetComponent<ExtraItemADs>().FreeGrenade_in();
                gameObject.GetComponent<GP_manager>().GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString ();
                print("Sam Doe  in2=   " + PlayerPref.RewardedBonusType);
                break;
            // Playmode_Armor saves the new armor count and writes it into the gameplay text before
            // GP_manager.ArmorAdsShow runs.
            case "Playmode_Armor":
                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                 gameObject.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString ();
                gameObject.GetComponent<GP_manager>().ArmorAdsShow ();
                break;

        }
    }


    /// <summary>
    /// The close event fires whether or not a reward was earned, and the next rewarded video starts
    /// loading each time.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
        // This call subscribes the reward and close handlers again on the shared singleton before
        // loading.
        RequestRewardBasedVideo();
    }

    // Returns an empty ad request.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .Build();
    }

    #endregion RewardBasedVideo

    #region Vungle广告

    /// <summary>
    /// The subscription has to happen before playAd so the finish callback is caught.
    /// onAdFinishedEvent removes it again, which keeps each play tied to one handler call.
    /// </summary>
    public void ShowVungleAD()
    {
        //播放Vungle广告
        Vungle.onAdFinishedEvent += onAdFinishedEvent;
        Vungle.playAd(false, string.Empty, 6);
    }

    /// <summary>
    /// Vungle finish callback. It rewards only a completed view, with the same amounts and steps as
    /// the Google reward handler.
    /// </summary>
    private void onAdFinishedEvent(AdFinishedEventArgs arg)
    {
        // Unsubscribing first means a later ShowVungleAD call does not stack a second copy of this
        // handler.
        Vungle.onAdFinishedEvent -= onAdFinishedEvent;

        Debug.Log("---onAdFinishedEvent. watched: "
            + arg.TimeWatched + ", length: "
            + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);
        // An ad that was closed early gives nothing. TimeWatched and TotalDuration are only logged
        // and play no part in the decision.
        if (arg.IsCompletedView)
        {
            switch (PlayerPref.RewardedBonusType)
            {
                case "Cash":
                    RewardAds_panal.SetActive(true);
                    RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Cash + 20";
                    RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                    RewardAds.transform.Find("armor").gameObject.SetActive(false);
                    RewardAds.transform.Find("medal").gameObject.SetActive(false);
                    RewardAds.transform.Find("cash").gameObject.SetActive(true);

                    PlayerPref.TotalDoller += 20;
                    PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                    break;
                case "Medal":
                    RewardAds_panal.SetActive(true);
                    RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Medal + 3";
                    RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                    RewardAds.transform.Find("armor").gameObject.SetActive(false);
                    RewardAds.transform.Find("medal").gameObject.SetActive(true);
                    RewardAds.transform.Find("cash").gameObject.SetActive(false);

                    PlayerPref.TotalMedal += 3;
                    PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                    break;
                case "Grenade":

                    RewardAds_panal.SetActive(true);
                    RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Grenade + 1";
                    RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                    RewardAds.transform.Find("armor").gameObject.SetActive(false);
                    RewardAds.transform.Find("medal").gameObject.SetActive(false);
                    RewardAds.transform.Find("cash").gameObject.SetActive(false);
                    PlayerPref.TotalGrenade += 1;
                    PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                    break;
                case "Armor":
                    RewardAds_panal.SetActive(true);
                    RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Armor + 1";
                    RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                    RewardAds.transform.Find("armor").gameObject.SetActive(true);
                    RewardAds.transform.Find("medal").gameObject.SetActive(false);
                    RewardAds.transform.Find("cash").gameObject.SetActive(false);

                    PlayerPref.TotalArmor += 1;
                    PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                    break;
                case "Playmode_Health":
                    gameObject.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();

                    break;
                case "Playmode_Bullet":
                    gameObject.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                    break;
                case "Playmode_Grenade":
                    print("Sam Doe  in1=   " + PlayerPref.RewardedBonusType);
                    PlayerPref.TotalGrenade += 1;
                    PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                    gameObject.GetComponent<ExtraItemADs>().FreeGrenade_in();
                    gameObject.GetComponent<GP_manager>().GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
                    print("Sam Doe  in2=   " + PlayerPref.RewardedBonusType);
                    break;
                case "Playmode_Armor":
                    PlayerPref.TotalArmor += 1;
                    PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                    gameObject.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
                    gameObject.GetComponent<GP_manager>().ArmorAdsShow();
                    break;

            }
        }
        else
        {
            // When the view is incomplete, only this log line runs.
            Debug.Log("---oNGUITools.Destroy------- ");
        }
    }
    #endregion

    #region//顺网云
    /// <summary>
    /// Stores adsType as the pending reward, turns it into a numeric code and asks the current
    /// Android activity to run its Java "buy" method with that code. The activity is expected to
    /// report back through SetVivo.
    /// </summary>
    public void ShowVideoAD(string adsType)
    {
        // The label is saved before the Java call so the reward handlers above, which read
        // RewardedBonusType, see it when their callback arrives.
        PlayerPref.RewardedBonusType = adsType;
        // Keys run from 0 to 11 in the order listed. An unlisted key keeps 0, so it is sent the
        // same way as the first key. Example: "Playmode_Bullet" sends 5.
        int payType = 0;
        switch (adsType)
        {
            case "现金":
                payType = 0;
                break;
            case "奖章":
                payType = 1;
                break;
            case "手榴弹":
                payType = 2;
                break;
            case "装甲":
                payType = 3;
                break;
            case "Playmode_Health":
                payType = 4;
                break;
            case "Playmode_Bullet":
                payType = 5;
                break;
            case "播放":
                payType = 6;
                break;
            case "Playmode_Armor":
                payType = 7;
                break;
            case "现金1":
                payType = 8;
                break;
            case "满血":
                payType = 9;
                break;
            case "现金奖章":
                payType = 10;
                break;
            case "现金奖章1":
                payType = 11;
                break;
        }
        // AndroidJavaClass reaches Java through JNI, so this path only works in an Android player
        // build.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The string the Java method returns is ignored.
        jo.Call<string>("buy", payType);
    }
    //顺网云Id
    public void SetVivo(string id)
    {
        // Entry point for the Android bridge: id names the reward to grant. The first four keys
        // and "现金1" open the popup, raise and save a total, set Android_Unity_Ads.chaPing_id to
        // 1000 before calling ChaPingShow, then refresh the money display if the MM_manager object
        // is assigned.
        switch (id)
        {
            case "现金":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 20";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);

                PlayerPref.TotalDoller += 20;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                Debug.Log("1");
                // The id is assigned before ChaPingShow is called. Keep this order if the id and
                // the call are moved.
                Android_Unity_Ads.chaPing_id = 1000;
                Debug.Log("dbg---ChaPingShow()---1----" + Android_Unity_Ads.chaPing_id);
                Android_Unity_Ads.m_Android_Unity_Ads.ChaPingShow();
                Debug.Log("1000");
                // The null check lets this branch run in scenes where the MM_manager object is not
                // assigned.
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
                Android_Unity_Ads.chaPing_id = 1000;
                Debug.Log("dbg---ChaPingShow()---2----" + Android_Unity_Ads.chaPing_id);
                Android_Unity_Ads.m_Android_Unity_Ads.ChaPingShow();
                Debug.Log("1000");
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
                Android_Unity_Ads.chaPing_id = 1000;
                Debug.Log("dbg---ChaPingShow()---3----" + Android_Unity_Ads.chaPing_id);
                Android_Unity_Ads.m_Android_Unity_Ads.ChaPingShow();
                Debug.Log("1000");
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
                Android_Unity_Ads.chaPing_id = 1000;
                Debug.Log("dbg---ChaPingShow()---4----" + Android_Unity_Ads.chaPing_id);
                Android_Unity_Ads.m_Android_Unity_Ads.ChaPingShow();
                Debug.Log("1000");
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            // This key grants one grenade, the same as the "手榴弹" branch, but it skips the
            // MM_manager refresh.
            case "播放":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "手榴弹 + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                Android_Unity_Ads.chaPing_id = 1000;
                Debug.Log("dbg---ChaPingShow()---5----" + Android_Unity_Ads.chaPing_id);
                Android_Unity_Ads.m_Android_Unity_Ads.ChaPingShow();
                Debug.Log("1000");
                break;
            // Gameplay keys reuse the same component calls as the other handlers, but here the
            // grenade text is updated before FreeGrenade_in runs.
            case "Playmode_Health":
                gameObject.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();
                break;
            case "Playmode_Bullet":
                gameObject.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                break;
            case "Playmode_Grenade":
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                gameObject.GetComponent<GP_manager>().GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
                gameObject.GetComponent<ExtraItemADs>().FreeGrenade_in();
                break;
            case "Playmode_Armor":
                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                gameObject.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
                gameObject.GetComponent<GP_manager>().ArmorAdsShow();
                break;
            // This key gives the same 20 cash and popup as the first cash key.
            case "现金1":
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "现金 + 20";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);

                PlayerPref.TotalDoller += 20;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                Debug.Log("1");
                Android_Unity_Ads.chaPing_id = 1000;
                Debug.Log("dbg---ChaPingShow()---6----" + Android_Unity_Ads.chaPing_id);
                Android_Unity_Ads.m_Android_Unity_Ads.ChaPingShow();
                Debug.Log("1000");
                if (MM_manager != null)
                {
                    MM_manager.GetComponent<MM_manager>().ResetDoler();
                }
                break;
        }

    }

    #endregion

    #region unity广告

    /// <summary>
    /// Unity Ads result callback. Only Finished leads to a reward, Skipped is logged, and any other
    /// result, such as Failed, does nothing.
    /// </summary>
    private void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                UnityONCompleteVedioAds();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
        }
    }

    //成功播放Unity广告后处理
    void UnityONCompleteVedioAds()
    {

        // Unity Ads reward step. It is like the Google handler except that Cash gives 15, the
        // popup root is activated here as well, and MM_manager is only called if that component
        // exists on this GameObject.
        switch (PlayerPref.RewardedBonusType)
        {
            case "Cash":
                // RewardAds is switched on in this handler before its children are changed. The
                // Google and Vungle handlers only activate the panel.
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Cash + 15";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(true);

                // Cash gives 15 on this path, so 100 becomes 115.
                PlayerPref.TotalDoller += 15;
                PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                // Unity's implicit bool on a component is false when GetComponent finds nothing,
                // so scenes without MM_manager skip the refresh instead of throwing.
                if (gameObject.GetComponent<MM_manager>())
                {
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "Medal":
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Medal + 3";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(true);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);

                PlayerPref.TotalMedal += 3;
                PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                if (gameObject.GetComponent<MM_manager>())
                {
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "Grenade":
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Grenade + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(true);
                RewardAds.transform.Find("armor").gameObject.SetActive(false);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                if (gameObject.GetComponent<MM_manager>())
                {
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "Armor":
                RewardAds.SetActive(true);
                RewardAds_panal.SetActive(true);
                RewardAds.transform.Find("RewardText").GetComponent<Text>().text = "Armor + 1";
                RewardAds.transform.Find("grenade").gameObject.SetActive(false);
                RewardAds.transform.Find("armor").gameObject.SetActive(true);
                RewardAds.transform.Find("medal").gameObject.SetActive(false);
                RewardAds.transform.Find("cash").gameObject.SetActive(false);

                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                if (gameObject.GetComponent<MM_manager>())
                {
                    gameObject.GetComponent<MM_manager>().ResetDoler();
                }
                break;
            case "Playmode_Health":
                gameObject.GetComponent<ExtraItemADs>().HealthAdsByVedioAds();

                break;
            case "Playmode_Bullet":
                gameObject.GetComponent<ExtraItemADs>().BulletAdsByVedioAds();
                break;
            case "Playmode_Grenade":
                PlayerPref.TotalGrenade += 1;
                PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
                gameObject.GetComponent<GP_manager>().GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString();
                gameObject.GetComponent<ExtraItemADs>().FreeGrenade_in();
                break;
            case "Playmode_Armor":
                PlayerPref.TotalArmor += 1;
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                gameObject.GetComponent<GP_manager>().GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString();
                gameObject.GetComponent<GP_manager>().ArmorAdsShow();
                break;

        }
    }

    #endregion
}
