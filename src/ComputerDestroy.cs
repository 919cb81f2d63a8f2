/*
 * Handles a hit on a computer target. It counts the hit toward extra tasks, shows progress, asks
 * for a mission check, flickers the screen off and, when a flag is set, removes its minimap icon.
 */
using UnityEngine;

public class ComputerDestroy : MonoBehaviour {

	/// <summary>
	/// Set after the first FireAtComputer call, so any later call returns at once.
	/// </summary>
	bool Firecomplete;
	public	GameObject	lcd;
	public	GameObject	MiniMap;
	public	bl_MiniMapItem	MMIcon;


	public	void	FireAtComputer(){
		if (Firecomplete) {
			return;
		}

		PlayerPref.ExtraTask_achivement += 1;
		
		if(GameObject.Find ("GP_Manager").GetComponent<GP_animation> ()){
		
			GameObject.Find ("GP_Manager").GetComponent<GP_animation> ().ExtraTaskCompleteShow ("Target Destroy  "+PlayerPref.ExtraTask_achivement+"/"+PlayerPref.TotalExtraTask);
		
		}
		
		if (GameObject.Find ("GP_Manager").GetComponent<GP_manager> ()) {
			GameObject.Find ("GP_Manager").GetComponent<GP_manager> ().CheckMissionCompleteCondition ();
		}

		// Each tween update toggles the screen renderer, so it flickers for one second until
		// offlcd switches it off.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 2, "to", 1, "time", 1, 
			"onupdate", "UpdateMonitor", 
			"oncomplete", "offlcd"));
		
		if (PlayerPref.is_apply_chang) {
			
	
			MMIcon.HideItem();

			MMIcon.DestroyItem(true);
			
			Destroy(MMIcon.gameObject,1.0f);
		}
		
		Firecomplete=true;
	}

	void UpdateMonitor(float t)
	{
		if (lcd.GetComponent<Renderer>().enabled) {
			lcd.GetComponent<Renderer>().enabled = false;

		}else{
			lcd.GetComponent<Renderer>().enabled = true;

		}
	}
	public	void	offlcd(){
		lcd.GetComponent<Renderer>().enabled = false;
	}
}
