/*
 * Loads a level scene asynchronously: LoadLevel hides the banner, copies that level's mission data
 * from info into PlayerPref statics, shows the level's loading slider and starts LoadScene; Update
 * then copies load progress to that slider each frame.
 */
using UnityEngine;
using System.Collections;



public class Loading : MonoBehaviour {

	AsyncOperation async;
	private bool is_open_scene;

	public  AllMissionInfo info;



	 void Start () {

		is_open_scene = false;

	}
    void Update()
	{
		if(is_open_scene){
		// async is only set once LoadLevel runs, which is why this waits for the flag.
		PlayerPref.Menu_Loading.value = async.progress;
		}

	}

	IEnumerator LoadScene(int levelname){

		async=Application.LoadLevelAsync (levelname);
		yield return async;

	}

	public void LoadLevel(int levelname){

		GoogleAdsController.instance.HideBanner ();

		PlayerPref.LevelNo       = levelname;
		PlayerPref.MissionNo     = levelname;
		// levelname is 1-based: it is the scene build index, and levelname - 1 indexes every
		// per-level array.
		PlayerPref.Menu_Loading  = gameObject.GetComponent<MM_manager> ().OBLevelselection.LoadingSlder [levelname-1];
		PlayerPref.MissionTask   = info.MissionTask[levelname-1];
		PlayerPref.MissionName  = info.MissionName [levelname - 1];
		PlayerPref.TotalEnemy = info.TotalKillInMission[levelname - 1];




		gameObject.GetComponent<MM_manager> ().OBLevelselection.LoadingSlder [levelname-1].gameObject.SetActive (true);

		is_open_scene = true;

		StartCoroutine(LoadScene(levelname));

		PlayerPref.IsComeFromMenu = true;



	}


}
