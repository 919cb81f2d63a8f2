/*
 * Plays the named Animator state at start; a set Gun is hidden, then shown again 32 seconds later.
 */
using UnityEngine;

public class StartAnimaiotn : MonoBehaviour {

	Animator anim;
    public string anim_name;
	public GameObject Gun;


	void Start () {

        anim = this.gameObject.GetComponent<Animator>();
		anim.Play (anim_name);
		if (Gun != null) {
			Gun.SetActive (false);
			Invoke ("gunshow", 32);
		}
	}
	void gunshow()
	{
		Gun.SetActive (true);
	}

}
