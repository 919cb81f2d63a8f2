using UnityEngine;

/// <summary>
/// Enemy death.
/// </summary>
public class EnemyDeath : MonoBehaviour {

	Animator 	anim;
	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		// The roll is 0 to 999, so an odd roll (forward) and an even roll (backwards) each come up
		// half the time.
		if (Random.Range (0, 1000) % 2 == 1) {
			anim.Play("Die forward");
		} else {
			anim.Play("Die backwards");
		}
	}
	void stopanimation(){
			anim.enabled = false;
	}
	void Awake() {}
}
