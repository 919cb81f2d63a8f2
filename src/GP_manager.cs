/*
 * Runs the in-mission HUD and mission flow for a first-person shooter. Start loads saved counters
 * from PlayerPrefs into the static PlayerPref class, Update advances a mission clock, and other
 * gameplay code calls in for health, ammo, kills, grenades, armor and zoom. Kills go through
 * KillEnemy to CheckMissionCompleteCondition, which schedules GameCompleted with Invoke; a timed
 * mission that runs out goes through Timeover to GameOver. Both end screens set
 * PlayerPref.IsGameOver, which stops Update, add cash to the saved "TotalDoller" key and set
 * Time.timeScale to 0. Replay, NextMission, Home and Resume set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class GP_manager : MonoBehaviour
{
	public static GP_manager _inst;
	public bool is_apply_change;

    public GP_MainC GPMain;
    public Zoom GPZoom;
    public GP_GameComplete GPGameCompleted;
    public GP_GamePause GPGamePause;
    public GP_GameOver GPGameOver;
    public GP_MissionInfo GPMissionInfo;

	private WeaponEffects WeaponEffectsComponent;
	public static GP_manager instance;
	private float armortime = 1f;
    /// <summary>
    /// Keeps the first GP_manager in the static instance field; any later one destroys its own
    /// GameObject.
    /// </summary>
    void Awake()
    {
		if (instance == null)
        {
            instance = this;
        }
		else if (instance != null)
        {
			Destroy (gameObject);
        }
    }
	public int isnoset=0;
    /// <summary>
    /// Order matters here. WeaponEffectsComponent is fetched first because Timeover needs it.
    /// Resetvalues zeroes the kill count before the kill text is written. The armor count is loaded
    /// before ArmorAdsShow reads it.
    /// </summary>
    void Start()
    {
		Debug.Log ("1002");
        AudioListener.volume = 1;
        WeaponEffectsComponent = Camera.main.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>().WeaponEffectsComponent;
        Resetvalues();
        PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
        PlayerPref.TotalMedal = PlayerPrefs.GetInt("TotalMedal");

		PlayerPref.is_apply_chang = is_apply_change;
		GPZoom.ZoomSlider.onValueChanged.AddListener((value) => { ValueChangeCheck(); });
        GPMain.TxtKill.text = PlayerPref.KillEnemy + "/" + PlayerPref.TotalEnemy;
        // One more than the real count, so the first Ammo call sees a difference and writes the
        // ammo text.
        bulletLeft = PlayerPref.BulletLeft + 1;
        GPMain.TxtCash.text = PlayerPref.TotalDoller.ToString();
        GPMain.TxtMedal.text = PlayerPref.TotalMedal.ToString();
        CrossHairHide();
		// The mission number is appended to the key, so mission 3 writes to "Total Enemy In
		// Mission 3".
		PlayerPrefs.SetInt("Total Enemy In Mission "+PlayerPref.MissionNo, PlayerPref.TotalEnemy);
		PlayerPref.TotalGrenade = PlayerPrefs.GetInt("TotalGarnade");
		PlayerPref.TotalArmor = PlayerPrefs.GetInt ("TotalArmor");
        GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString("00");
        GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
		ArmorAdsShow ();
    }


    /// <summary>
    /// Clears the static clock and per-mission PlayerPref fields. Timed mode and its limit come
    /// from GPMissionInfo, whose TotalExtraItemTime is in minutes because Update multiplies it by
    /// 60.
    /// </summary>
    public void Resetvalues()
    {
		timer = 0;
        PlayerPref.DefuseBombTime = GPMissionInfo.TotalExtraItemTime;
        PlayerPref.isExtraItemPick = GPMissionInfo.IsExtraItemPick;
        PlayerPref.ExtraTask_achivement = 0;
        PlayerPref.TotalExtraTask = GPMissionInfo.TotalExtraItemPick;
        PlayerPref.Fov = 15;
        PlayerPref.Health = 70;
		PlayerPref.KillEnemy = 0;
        PlayerPref.IsGameOver = false;
        PlayerPref.IsGamePause = false;
        PlayerPref.isMinesTextShow = false;
		PlayerPref.isGarnadeThrough = false;
    }

   
    /// <summary>
    /// Besides copying the slider value into Fov, this clears the game-over and pause flags, so any
    /// slider change lets Update's clock run again.
    /// </summary>
    public void ValueChangeCheck()
    {
		
        PlayerPref.Fov = (int)GPZoom.ZoomSlider.value;
        PlayerPref.IsGameOver = false;
        PlayerPref.IsGamePause = false;
    }

	public AllMissionInfo info;
	private int bulletLeft;
    /// <summary>
    /// Does nothing while the game is over or paused. In timed mode it counts down: with
    /// DefuseBombTime 2 and timer 30.4, tempt is 89.6, rounded to 90, and shown as "1:30".
    /// Otherwise it counts up from 0.
    /// </summary>
    void Update()
    {
		if (PlayerPref.IsGameOver || PlayerPref.IsGamePause)
			return;
	
		timer += Time.deltaTime;

		if (PlayerPref.isExtraItemPick) {
			tempt = (60 * PlayerPref.DefuseBombTime) - timer;
			// The upper bound is the value itself, so only a negative tempt changes, and it
			// becomes 0.
			tempt = Mathf.Clamp (tempt, 0, tempt);
			minutes = Mathf.Floor (Mathf.Round (tempt) / 60);
			seconds = Mathf.Round (tempt) % 60;
			// Nothing sets the color back in this method, so the text stays red once the last 10
			// seconds are reached.
			if (tempt <= 10) {
				GPMain.TxtTime.color = Color.red;
			}
			// The IsInvoking check stops Timeover from running again each frame during the one
			// second before GameOver sets IsGameOver.
			if (tempt <= 0 && !IsInvoking ("GameOver")) {
				Timeover (Camera.main.transform.position);
			}
		} else {
			minutes = Mathf.Floor (Mathf.Round (timer) / 60);
			seconds = Mathf.Round (timer) % 60;
		}
		// Seconds are rounded before the split. For example, 25.6 is shown as "0:26" and 59.6 as "1:00".
		GPMain.TxtTime.text = string.Format("{0:0}:{1:00}", minutes, seconds);
		// Releasing Escape on Android shows the pause object and freezes time. Pressing Escape on
		// any platform calls "onQuit" on the current Android activity through AndroidJavaClass.
		if (Input.GetKeyUp (KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {
			GPMain.Pause.SetActive (true);
			Time.timeScale = 0;
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Debug.Log("miroro-----------onQuit");
			AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jc1.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("onQuit", 0);
		}
    }
	private float minutes;
	private float seconds;

	private float tempt;

	private GameObject ui;
	/// <summary>
	/// Static, so it is shared by every instance and survives scene loads; only Resetvalues and
	/// saveTotalTime zero it.
	/// </summary>
	public static float timer;

	public GameObject ADSui;
	/// <summary>
	/// Freezes time and shows ADSui.
	/// </summary>
	public void SetUI()
	{
        Time.timeScale = 0;
        ADSui.SetActive (true);
	}
	public GameObject obj;
	/// <summary>
	/// Resumes time, hides obj and disables the HP component on the object named "FPS Player".
	/// </summary>
	public void SetTime()
	{
        Time.timeScale = 1;
		obj.SetActive (false);
		GameObject.Find ("FPS Player").GetComponent<HP> ().enabled = false;
	}

	/// <summary>
	/// Deals 50 damage through FPSPlayer.ApplyDamage, empties the health bar, plays an explosion at
	/// the given point and schedules GameOver after one second of scaled time.
	/// </summary>
	public void Timeover(Vector3 point)
	{
		GameObject.Find ("FPS Player").GetComponent<FPSPlayer> ().ApplyDamage(50, null, false);
		Health (0);
		WeaponEffectsComponent.ExplosionEffect (point);
		Invoke ("GameOver", 1f);
	}
    /// <summary>
    /// Stored health is clamped to 0..100 and truncated. The bar choice uses the rounded value, so
    /// 39.6 rounds to 40 and shows the simple bar, while 39 is stored and the fill is 0.39. Below
    /// 40 the glow bar and healthanimation are shown.
    /// </summary>
    public void Health(float health)
    {
		
		PlayerPref.Health = (int)(Mathf.Clamp(health, 0, 100));
		if (Mathf.Clamp(Mathf.Round(health), 0, 100) >= 40)
        {
			GPMain.powerbar.transform.Find ("bar_simple").gameObject.SetActive(true);
			GPMain.powerbar.transform.Find ("bar_glow").gameObject.SetActive(false);
            GPMain.healthanimation.SetActive(false);
        }
        else
        {

            GPMain.healthanimation.SetActive(true);
			GPMain.powerbar.transform.Find ("bar_simple").gameObject.SetActive (false);
			GPMain.powerbar.transform.Find ("bar_glow").gameObject.SetActive (true);
        }
		// The fill is Health / 100 on both bars, whichever one is active; for example, 70 gives
		// 0.7.
		GPMain.powerbar.transform.Find ("bar_simple").GetComponent<Image>().fillAmount=(PlayerPref.Health * 0.01f);
		GPMain.powerbar.transform.Find ("bar_glow").GetComponent<Image>().fillAmount=(PlayerPref.Health * 0.01f);
    }
    /// <summary>
    /// Reads the count from the saved "TotalGarnade" key rather than from PlayerPref. At 0, the
    /// decrement gives -1, and Clamp(-1, 0, -1) returns 0, so the count never goes negative.
    /// </summary>
    public void usegarnade()
    {
		PlayerPref.TotalGrenade = (PlayerPrefs.GetInt("TotalGarnade"));
        PlayerPref.TotalGrenade--;
        PlayerPref.TotalGrenade = Mathf.Clamp(PlayerPref.TotalGrenade, 0, PlayerPref.TotalGrenade);
		PlayerPrefs.SetInt("TotalGarnade",PlayerPref.TotalGrenade);
        GPMain.TxtGarnade.text = Mathf.Clamp(PlayerPref.TotalGrenade, 0, PlayerPref.TotalGrenade) + "";
    }
	/// <summary>
	/// Works only when no armor is active and at least one is saved. It consumes one, fills the
	/// armor image and starts the pickup animation. It does not start the drain; StartArmor does
	/// that.
	/// </summary>
	public void usearmor()
	{
		PlayerPref.TotalArmor = (PlayerPrefs.GetInt("TotalArmor"));
		if (PlayerPref.IsPickArmor == false && PlayerPref.TotalArmor >= 1) {
			PlayerPref.TotalArmor--;
			PlayerPref.TotalArmor = Mathf.Clamp(PlayerPref.TotalArmor, 0, PlayerPref.TotalArmor);
			PlayerPrefs.SetInt("TotalArmor",PlayerPref.TotalArmor);
			GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
			GPMain.ImgArmor.fillAmount=1;
			PlayerPref.IsPickArmor = true;
			GPMain.GlowArmor.SetActive(true);
			gameObject.GetComponent<ExtraItemADs> ().armorPick_in ();
		}
	}
	/// <summary>
	/// Clears both armor flags and shows the ArmorAds object when no armor is left.
	/// </summary>
	public void ArmorAdsShow()
	{
		PlayerPref.IsPickArmor = false;
		PlayerPref.IsStartArmor = false;
		if (PlayerPref.TotalArmor <= 0) {
			GPMain.ArmorAds.SetActive(true);
		}else{
			GPMain.ArmorAds.SetActive(false);
		}
	}
	/// <summary>
	/// The value 3 is written and then read back, so the drain always lasts 15 seconds (3 * 5).
	/// iTween tweens from 1 to 0, calls UpdateArmor each step and calls armorend at the end.
	/// </summary>
	public void StartArmor()
	{
		PlayerPrefs.SetInt("upgradearmor",3);
		int totalaromor=PlayerPrefs.GetInt("upgradearmor");
		float aromor=totalaromor*5;
		armortime = 1;
		iTween.ValueTo(gameObject,iTween.Hash("from",armortime, "to", armortime*0, "time",aromor,"onupdate", "UpdateArmor","oncomplete","armorend"));
	}
	private void UpdateArmor(float newvalue)
	{
		GPMain.ImgArmor.fillAmount=newvalue;
	}
	/// <summary>
	/// Ends armor: clears the flags, hides the glow and refreshes ArmorAds.
	/// </summary>
	private void armorend()
	{
		PlayerPref.IsPickArmor = false;
		PlayerPref.IsStartArmor = false;
		GPMain.GlowArmor.SetActive(false);
		ArmorAdsShow();
	}
    /// <summary>
    /// Writes TxtAmmo only when PlayerPref.BulletLeft differs from the cached value.
    /// </summary>
    public void Ammo()
    {
        if (bulletLeft != PlayerPref.BulletLeft)
        {
            bulletLeft = PlayerPref.BulletLeft;
			GPMain.TxtAmmo.text = PlayerPref.BulletLeft+"/"+PlayerPref.Ammo;
        }
    }
    /// <summary>
    /// Reads PlayerPref.KillEnemy as already counted; this method never increases it. It updates
    /// the HUD, saves three statistics, checks for completion and, if a Target component is
    /// present, asks it to check the area.
    /// </summary>
    public void KillEnemy()
    {
        GPMain.TxtKill.text = PlayerPref.KillEnemy + "/" + PlayerPref.TotalEnemy;
		saveTotalEnemiesInMission ();
		SaveTotalEnemiesKillInAllMission ();
		SaveTotalEnemiesKillByWeapon ();
        CheckMissionCompleteCondition();
		if (gameObject.GetComponent<Target> ()) {
			gameObject.GetComponent<Target> ().checkClearArea ();
		}
    }

	/// <summary>
	/// Completion needs kills of at least TotalEnemy. In extra-item missions the extra tasks must
	/// also reach TotalExtraItemPick, and while none are done the target task text is shown. On
	/// completion, progress is saved, GameCompleted runs after 2 seconds and time is frozen after
	/// 3.
	/// </summary>
	public void CheckMissionCompleteCondition()
	{
		if (PlayerPref.KillEnemy >=PlayerPref.TotalEnemy) {

			if (GPMissionInfo.IsExtraItemPick) {
				if(PlayerPref.ExtraTask_achivement >= GPMissionInfo.TotalExtraItemPick){
					if (GameObject.Find ("GP_Manager").GetComponent<GP_animation> ()) {
						GameObject.Find ("GP_Manager").GetComponent<GP_animation> ().ExtraTaskCompleteHide ();
					}
					ratesusandlevelcompletesave();
					Invoke("GameCompleted",2f);
					Debug.Log("(allkill = "+PlayerPref.KillEnemy);
					Invoke("TimeControll",3f);
				}
				if (PlayerPref.ExtraTask_achivement == 0 && GameObject.Find ("GP_Manager").GetComponent<GP_animation> ()) {
					GameObject.Find ("GP_Manager").GetComponent<GP_animation> ().TargetTaskTextShow ();
				}
			} else {
				ratesusandlevelcompletesave();
				Invoke("GameCompleted",2f);
				Invoke("TimeControll",3f);
			}
		}
	}

	/// <summary>
	/// The rating window is scheduled only with a network connection and while "IsRate" is 0. The
	/// unlock count rises to MissionNo + 1 when it is not already past it: at mission 2 with 2
	/// unlocked, it becomes 3. Mission 5 always sets it to 5.
	/// </summary>
	private void ratesusandlevelcompletesave(){

		Debug.Log("RAte us window enter");
				if(Application.internetReachability!=NetworkReachability.NotReachable){
					Debug.Log("Net Available");
					
					if (PlayerPrefs.GetInt ("IsRate") == 0) {
						
						Debug.Log("Rateus Available");
						StartCoroutine(EnjoyingWindow_in ());
					}
				}
				if (PlayerPrefs.GetInt("Total_unlock_levels") <= PlayerPref.MissionNo)
				{
					PlayerPrefs.SetInt("Total_unlock_levels", PlayerPref.MissionNo + 1);
				}
				
				if (PlayerPref.MissionNo == 5)
				{
					PlayerPrefs.SetInt("Total_unlock_levels", 5);
				}

	}
	void TimeControll()
	{
		Time.timeScale = 0;
	}
	/// <summary>
	/// Keeps the best kill count per mission, writing only when the current count is higher.
	/// </summary>
	public void saveTotalEnemiesInMission()
	{
		if (PlayerPref.KillEnemy > PlayerPrefs.GetInt("Total Enemies Kill In Mission" + PlayerPref.MissionNo))
		{
			PlayerPrefs.SetInt("Total Enemies Kill In Mission" + PlayerPref.MissionNo, PlayerPref.KillEnemy);
		}
	}
	/// <summary>
	/// Adds one to the lifetime kill count on each call.
	/// </summary>
	public void SaveTotalEnemiesKillInAllMission()
	{
		int k = PlayerPrefs.GetInt("Total Enemies Kills In All Missions");
		k++;
		PlayerPrefs.SetInt("Total Enemies Kills In All Missions", k);
	}
	/// <summary>
	/// Adds one to a counter whose key ends with PlayerPref.CurrentWeaponName.
	/// </summary>
	public void SaveTotalEnemiesKillByWeapon()
	{
		int k = PlayerPrefs.GetInt("Total Enemies Kills By Weapon " + PlayerPref.CurrentWeaponName);
		k++;
		PlayerPrefs.SetInt("Total Enemies Kills By Weapon " + PlayerPref.CurrentWeaponName, k);
	}
	/// <summary>
	/// Adds one to the counter keyed "Total " plus the shot type; only "HeadShot" also plays the
	/// headshot animation.
	/// </summary>
	public void SaveTotalHeadShoot(string shottype)
	{
		int k = PlayerPrefs.GetInt("Total " + shottype);
		k++;
		if (shottype == "HeadShot") {
			gameObject.GetComponent<ExtraItemADs> ().headshoot_in ();
		}
		PlayerPrefs.SetInt("Total " + shottype, k);
	}
	/// <summary>
	/// Adds this mission's seconds to the lifetime total once: the clock is zeroed once counted.
	/// </summary>
	public void saveTotalTime()
	{
		PlayerPref.TotalTimePlayed = PlayerPrefs.GetFloat("Total Time Played");
		PlayerPref.TotalTimePlayed += timer;
		PlayerPrefs.SetFloat("Total Time Played", PlayerPref.TotalTimePlayed);
		timer = 0;
	}
	/// <summary>
	/// Calls the activity's "buychap" method, starts the one-second wait that calls ShowADS, shows
	/// the banner, then mutes audio and pauses the music. IsGameOver stops Update, and
	/// saveTotalTime records the clock before zeroing it.
	/// </summary>
	public void GameCompleted()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buychap", 0);
		Debug.Log("miroro---ChaPingShow()---12----"+1000);

		Debug.Log("1000");
		StartCoroutine (showGameoverADs ());
		
		GoogleAdsController.instance.ShowBanner(true);
		AudioListener.volume = 0;
		GPGamePause.music.Pause();
		PlayerPref.IsGameOver = true;
		
		saveTotalTime();
		GPGameCompleted.Gamecompleted.SetActive(true);
		GPMain.Menu.SetActive(false);
		GPMain.Minimap.SetActive(false);
		GPMain.FPSMenu.SetActive(false);
		// hints needs at least one entry; the integer Random.Range excludes hints.Length.
		GPGameCompleted.Hint.text = hints[UnityEngine.Random.Range (0, hints.Length)];
		GPGameCompleted.TxtQuest.text =PlayerPref.TotalQuest.ToString();
		// The reward is 12 plus 2 per kill, so 5 kills give +22. It is added to the saved total
		// and shown on the screen.
		PlayerPref.TotalDoller = PlayerPref.TotalDoller+12+(PlayerPref.KillEnemy*2);
		GPGameCompleted.TxtCash.text ="+"+(12+(PlayerPref.KillEnemy*2));
		PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
		Time.timeScale = 0;

	}

	public void ShowADS()
	{
	}
	/// <summary>
	/// Rewrites the four HUD counters from PlayerPref without reading PlayerPrefs.
	/// </summary>
	public void Reset()
	{
		GPMain.TxtCash.text = PlayerPref.TotalDoller.ToString();
		GPMain.TxtMedal.text = PlayerPref.TotalMedal.ToString();
		GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString("00");
		GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
	}
    /// <summary>
    /// Sets the crosshair image to red.
    /// </summary>
    public void CrossHairColer_red()
    {
        if (GPMain.crossHair1.GetComponent<Image>().color != Color.red)
        {
            GPMain.crossHair1.GetComponent<Image>().color = Color.red;
        }
        GPMain.crossHair1.GetComponent<Image>().color = Color.red;
    }
    /// <summary>
    /// Sets the crosshair image to white.
    /// </summary>
    public void CrossHairColer_white()
    {
        GPMain.crossHair1.GetComponent<Image>().color = Color.white;
        if (GPMain.crossHair1.GetComponent<Image>().color != Color.white)
        {
            GPMain.crossHair1.GetComponent<Image>().color = Color.white;
        }
    }
    public void CrossHairHide()
    {
        GPMain.crossHair1.SetActive(false);
    }
    public void CrossHairShow()
    {
        GPMain.crossHair1.SetActive(true);
    }
    /// <summary>
    /// Hides the on-screen controls and sets the slider to 25. If that changes the value, the
    /// listener also runs ValueChangeCheck. IsZoom is set before the 0.25-second wait ends, so the
    /// gun moves to layer 22 unless zoom was left in the meantime.
    /// </summary>
    public void Zoom_in1()
    {
        GPZoom.MainMenu.SetActive(false);
        GPZoom.Jump.SetActive(false);
		GPZoom.garnade.SetActive(false);
        GPZoom.Gun.SetActive(false);
        GPZoom.MoveInput.SetActive(false);
        StartCoroutine(SetLayerOnAll(22, 0.25f));
        GPZoom.ZoomSlider.value = 25;
		PlayerPref.Fov = (int)GPZoom.ZoomSlider.value;
        GPMain.crossHair1.GetComponent<Image>().enabled = false;
        GPMain.crossCentre.GetComponent<Image>().enabled = false;               
        CrossHairHide();
        PlayerPref.IsZoom = true;
    }
    /// <summary>
    /// IsZoom is cleared first so a pending layer-22 change from Zoom_in1 gives up. Controls come
    /// back, the gun returns to layer 8 and the weapon camera is set to 90 degrees.
    /// </summary>
    public void Zoom_out()
    {
        PlayerPref.IsZoom = false;
        GPZoom.Zoomimage.SetActive(false);
        GPZoom.MainMenu.SetActive(true);
        GPZoom.Jump.SetActive(true);
		GPZoom.garnade.SetActive(true);
        GPZoom.Gun.SetActive(true);
        GPZoom.MoveInput.SetActive(true);
        StartCoroutine(SetLayerOnAll(8, 0));
        GPZoom.WeaponCamera.fieldOfView = 90;
        GPMain.crossHair1.GetComponent<Image>().enabled = true;
        GPMain.crossCentre.GetComponent<Image>().enabled = true;
        CrossHairHide();
    }



    /// <summary>
    /// Waits in scaled time, then puts the current gun and every descendant, inactive ones
    /// included, on the layer. The zoom image is shown only for layer 22.
    /// </summary>
    IEnumerator SetLayerOnAll(int layer, float delay)
    {
        yield return new WaitForSeconds(delay);
        if (layer == 22 && !PlayerPref.IsZoom)
            yield break;
        GameObject g = PlayerPref.CurrentGun;
        CrossHairHide();
        g.layer = layer;
        foreach (Transform T in g.GetComponentsInChildren<Transform>(true))
        {
            T.gameObject.layer = layer;
        }
        if (layer == 22)
        {
			GPZoom.Zoomimage.SetActive(true);
        }
    }


	/// <summary>
	/// Writes "bulletleft/amo" to TxtBulletLeft; Ammo writes TxtAmmo instead.
	/// </summary>
	public void Amo(int amo, int bulletleft)
	{
		GPMain.TxtBulletLeft.text = bulletleft+ "/"+amo;
	}
	public string[] hints;
    /// <summary>
    /// Time.timeScale carries over scene loads, so it is set back to 1 before the current scene
    /// reloads.
    /// </summary>
    public void Replay()
    {		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buychap", 0);
		GoogleAdsController.instance.HideBanner();
		Time.timeScale =1;

		Application.LoadLevel(Application.loadedLevelName);
    }
    /// <summary>
    /// Restores volume, music, time and the pause flag, then hides the banner.
    /// </summary>
    public void Resume()
    {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buychap", 0);
		AudioListener.volume = 1;
		musiconnoff ();
		Time.timeScale = 1;
		PlayerPref.IsGamePause = false;
		GoogleAdsController.instance.HideBanner();
    }
    /// <summary>
    /// Mission arrays are indexed by LevelNo - 1, while the scene build index equals LevelNo. This
    /// needs an object named "AllMissionInfo" in the scene. The unlock count only moves forward.
    /// </summary>
    public void NextMission()
    {

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buychap", 0);
		GoogleAdsController.instance.HideBanner();
		// After mission 2, LevelNo is 3: the arrays are read at index 2 and scene 3 is loaded.
		int LevelNo = PlayerPref.MissionNo + 1;
		if (PlayerPrefs.GetInt("Total_unlock_levels") <= PlayerPref.MissionNo)
			PlayerPrefs.SetInt("Total_unlock_levels", PlayerPref.MissionNo + 1);
		PlayerPref.IsComeFromMenu = true;
		
		info = GameObject.Find("AllMissionInfo").gameObject.GetComponent<AllMissionInfo>();

		PlayerPref.LevelNo = LevelNo;
		PlayerPref.MissionNo = LevelNo;
		PlayerPref.MissionTask = info.MissionTask[LevelNo - 1];
		PlayerPref.MissionName = info.MissionName[LevelNo - 1];
		PlayerPref.TotalEnemy = info.TotalKillInMission[LevelNo - 1];
		Debug.Log("Totalkillenmies==  "+PlayerPref.TotalEnemy);
		Time.timeScale = 1;
		Application.LoadLevel(LevelNo);
		PlayerPref.IsComeFromMenu = true;

    }
    /// <summary>
    /// Records the play time before loading scene 0, with time running again.
    /// </summary>
    public void Home()
    {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buychap", 0);
		GoogleAdsController.instance.HideBanner();
		Time.timeScale = 1;
		saveTotalTime();
		Application.LoadLevel(0);
    }
    /// <summary>
    /// Calls two activity methods and sets Android_Unity_Ads.chaPing_id. It queues an interstitial
    /// after half a real second and shows a random hint. IsGamePause stops Update. In the panel,
    /// "BOTTOM" ends active and "BOTTOM_withoutnet" inactive.
    /// </summary>
    public void Pause()
    {
    
        AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jc1.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buybanner", 0);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buychap", 0);
		Android_Unity_Ads.chaPing_id = 1000;
        Debug.Log(1000);
        StartCoroutine(showPauseAds());
		GoogleAdsController.instance.ShowBanner(true);
		AudioListener.volume = 0;
		GPGamePause.music.Pause();
		GPGamePause.hint.text = hints[UnityEngine.Random.Range (0, hints.Length)];
		PlayerPref.IsGamePause = true;
		var panel = GPGamePause.Pause.transform.Find ("Panel").gameObject;
		panel.transform.Find ("BOTTOM").gameObject.SetActive (false);
		panel.transform.Find ("BOTTOM_withoutnet").gameObject.SetActive (false); 
		panel.transform.Find ("BOTTOM").gameObject.SetActive (true);
        Time.timeScale = 0;
    }
	/// <summary>
	/// This and the waits below use real time because timeScale is 0 when they run, and a scaled
	/// wait would not end.
	/// </summary>
	IEnumerator showGameoverADs()
	{
		yield return new WaitForSecondsRealtime(1);
		ShowADS();
	}
	IEnumerator GameoverAds()
	{
		yield return new WaitForSecondsRealtime(1);
		GoogleAdsController.instance.ShowInterstitial();
	}
	IEnumerator showPauseAds(){
		yield return new WaitForSecondsRealtime(0.5f);
		GoogleAdsController.instance.ShowInterstitial();
	}
		

	/// <summary>
	/// Freezes time. isnoset alternates 0, 1, 0 across calls, and the logs run only on calls that
	/// start at 0.
	/// </summary>
	public void setting()
	{
		Time.timeScale=0;
		if(isnoset==0){
		Debug.Log("miroro---ChaPingShow()---14----"+1000);
		Debug.Log("1000");
		}
		isnoset++;
		if(isnoset>1)
		{isnoset=0;
		}
		
	}

	/// <summary>
	/// Restores normal time.
	/// </summary>
	public void unsetting()
	{
		Time.timeScale=1;
	}
    /// <summary>
    /// Follows the same steps as GameCompleted, with the same 12-plus-2-per-kill cash, but also
    /// enables color correction on the main camera. It shows the game-over panel and queues an
    /// interstitial. It does not call saveTotalTime.
    /// </summary>
    public void GameOver()
    {
		GoogleAdsController.instance.ShowBanner(true);
		AudioListener.volume = 0;
        Camera.main.transform.GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionCurves>().enabled = true;
		GPGamePause.music.Pause();		
		PlayerPref.IsGameOver = true;
        GPMain.Menu.SetActive(false);
		GPMain.Minimap.SetActive(false);
        GPMain.FPSMenu.SetActive(false);
        GPGameOver.GameOver.SetActive(true);
		GPGameOver.Hint.text = hints[UnityEngine.Random.Range (0, hints.Length)];
        GPGameOver.Quest.text = PlayerPref.TotalQuest.ToString();
		PlayerPref.TotalDoller = PlayerPref.TotalDoller+12+(PlayerPref.KillEnemy*2);
        GPGameOver.Cash.text ="+"+(12+(PlayerPref.KillEnemy*2));
		PlayerPrefs.SetInt("TotalDoller",PlayerPref.TotalDoller);
		StartCoroutine (GameoverAds ());
		Time.timeScale = 0;
		Debug.Log("miroro---ChaPingShow()---15----"+1000);
		Debug.Log("1000");

    }
	public void healthTextanimate()
	{
		gameObject.GetComponent<ExtraItemADs>().healthfull_in();
	}
	public void magzinefullanimation()
	{
		gameObject.GetComponent<ExtraItemADs> ().Resetmagzine ();
	}

	/// <summary>
	/// When "music" is 1, AudioSource.Play starts the clip from the beginning; otherwise UnPause
	/// continues it.
	/// </summary>
	public void musiconnoff()
	{
		if (PlayerPrefs.GetInt ("music") == 1) {
			GPGamePause.music.Play();
		} else {
			GPGamePause.music.UnPause();
		}
	}

	/// <summary>
	/// Waits 2.7 real seconds, then plays the rating window animation.
	/// </summary>
	IEnumerator EnjoyingWindow_in()
	{
		yield return new WaitForSecondsRealtime(2.7f);
		gameObject.GetComponent<ExtraItemADs>().EnjoyingWindwoAnimate_in();
	}


	public void EnjoyingWindow_out()
	{
		gameObject.GetComponent<ExtraItemADs>().EnjoyingWindwoAnimate_out();
	}
	/// <summary>
	/// Setting "IsRate" to 1 stops ratesusandlevelcompletesave from offering the window again. The
	/// method then opens the link string written in it and plays the closing animation.
	/// </summary>
	public void RateUs(string url)
	{
		
		PlayerPrefs.SetInt("IsRate",1);
		Application.OpenURL ("你的网址");
		gameObject.GetComponent<ExtraItemADs>().RateusAnimate_out();
	}

	/// <summary>
	/// Inspector-filled HUD references. Health looks up "bar_simple" and "bar_glow" by name under
	/// powerbar.
	/// </summary>
	[System.Serializable]
	public class GP_MainC
	{
	    public UnityEngine.UI.Text TxtCash;

	    public UnityEngine.UI.Text TxtMedal;

	    public UnityEngine.UI.Text TxtHealth;

	    public UnityEngine.UI.Text TxtBulletLeft;

	    public UnityEngine.UI.Text TxtTime;

		public UnityEngine.UI.Text TxtKill;

		public UnityEngine.UI.Text TxtAmmo;

		public UnityEngine.UI.Text TxtGarnade;

		public UnityEngine.UI.Text TxtArmor;
	    public UnityEngine.UI.Image ImgArmor;

	    public UnityEngine.GameObject crossHair1;

	    public UnityEngine.GameObject crossCentre;

	    public UnityEngine.GameObject Menu;

	    public UnityEngine.GameObject Pause;

		public UnityEngine.GameObject Minimap;

	    public UnityEngine.GameObject FPSMenu;

	    public UnityEngine.UI.Image PowerBar;

		public UnityEngine.GameObject GlowArmor;

		public UnityEngine.GameObject powerbar;
		public UnityEngine.GameObject ArmorAds;

		public UnityEngine.GameObject healthanimation;
	}
	/// <summary>
	/// Controls hidden while zoomed, the zoom overlay, slider and weapon camera.
	/// </summary>
	[System.Serializable]
    public class Zoom
    {
        public UnityEngine.GameObject Zoomimage;       

        public UnityEngine.GameObject MainMenu;

        public UnityEngine.GameObject Jump;

		public UnityEngine.GameObject garnade;

        public UnityEngine.GameObject Gun;

        public UnityEngine.GameObject MoveInput;

        public UnityEngine.UI.Slider ZoomSlider;
      
        public UnityEngine.Camera WeaponCamera;
    }
	/// <summary>
	/// Mission-complete panel and its texts.
	/// </summary>
	[System.Serializable]
    public class GP_GameComplete
    {
        public UnityEngine.GameObject Gamecompleted;

        public UnityEngine.UI.Text TxtCash;

        public UnityEngine.UI.Text TxtQuest;

        public UnityEngine.UI.Text Hint;
    }
	/// <summary>
	/// Pause panel, its music source and hint text.
	/// </summary>
	[System.Serializable]
    public class GP_GamePause
    {
        public UnityEngine.GameObject Pause;

        public UnityEngine.AudioSource music;

        public UnityEngine.UI.Text hint;
    }
	/// <summary>
	/// Game-over panel and its texts.
	/// </summary>
	[System.Serializable]
    public class GP_GameOver
    {
        public UnityEngine.GameObject GameOver;

        public UnityEngine.UI.Text Cash;

        public UnityEngine.UI.Text Quest;

        public UnityEngine.UI.Text Hint;
    }
	/// <summary>
	/// Per-scene mission setup read by Resetvalues and CheckMissionCompleteCondition;
	/// TotalExtraItemTime is in minutes.
	/// </summary>
	[System.Serializable]
	public class GP_MissionInfo
	{
		public int TotalExtraItemTime;
		
		public bool IsExtraItemPick;
		
		public int TotalExtraItemPick;
	}
}
