/*
 * Plays an intro: newsd starts music, slides in title and skip, schedules startotherinfo after
 * skiptime seconds to activate Missioninfosimple, and destroys this object one second later.
 * skipinfo cancels only that scheduled activation.
 */
using UnityEngine;

public class Info : MonoBehaviour {

	public Canvas m_Canvas;
	public GAui title;
	public GAui skip;
	public AudioSource music;
	public int skiptime = 20;
	public GameObject Missioninfosimple;

	// Use this for initialization
	void Start () {

		GUIAnimSystem.Instance.SetGraphicRaycasterEnable(m_Canvas, true);

	}


	void Awake()
	{
		if(enabled)
		{
			GUIAnimSystem.Instance.m_AutoAnimation = false;

		}
	}

	void OnEnable()
	{




	}

		public void newsd(){

		Invoke ("startotherinfo", skiptime);
		music.Play ();
		title.MoveIn (GUIAnimSystem.eGUIMove.SelfAndChildren);
		skip.MoveIn (GUIAnimSystem.eGUIMove.Self);
		Destroy (gameObject, skiptime+1);
	}

	public void startotherinfo(){
		Missioninfosimple.SetActive (true);
	}
	public void skipinfo(){
		CancelInvoke ("startotherinfo");
	}
}
