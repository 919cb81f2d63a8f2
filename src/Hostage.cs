/*
 * Drives a hostage character: each frame it measures its distance to Player and Target, and a
 * string state decides whether it runs toward Target or stops in Idle. Rescue_hostage counts calls
 * and starts the run once RescueAfterKillEnemies is reached. Die freezes updates, plays Death,
 * removes the object after 10 seconds and asks GP_manager for game over after 2.
 */
using UnityEngine;

public class Hostage : MonoBehaviour {

	private UnityEngine.AI.NavMeshAgent agent;
	public Transform Target;
	public Transform Player;
	private Animator anim;
	private string behavior = "default";
	public int RescueAfterKillEnemies = 2;
	private bool isDead;

	private GP_manager Ob_GPmanaer;

	private float playerDistance;
	private float TargetDistance;
	private int KillEnemies;

	void Start () {
		agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
		anim = GetComponent <Animator>() ;

		if(PlayerPref.is_apply_chang){

			// Only looked up when this flag is set; otherwise ShowWindowGameover does nothing.
			Ob_GPmanaer = GameObject.Find ("GP_Manager").GetComponent<GP_manager> ();
		}

		anim.SetLayerWeight (1,1);
	}
	void Update () {

		if(isDead){
			return;

		}

		playerDistance = Vector3.Distance(Player.transform.position, transform.position);
		TargetDistance = Vector3.Distance (Target.transform.position,transform.position);

		// Being within 1 unit overrides any pending state, so Idle and agent.Stop are reapplied
		// every frame while the hostage stays near Target.
		if(TargetDistance <= 1)
		{
			behavior="ReachToTargetPosition";
		}

		switch (behavior) {	
		case "default":

			break;	


		case "Fredom":

			agent.destination = Target.transform.position;
			AnimatorStateInfo currentbaseStaset = anim.GetCurrentAnimatorStateInfo(0);
			if(!currentbaseStaset.IsName("Run"))
				anim.Play("Run");
			
			// Returning to default is safe because the agent keeps its destination and keeps
			// moving.
			behavior = "default";
			break;


		case "ReachToTargetPosition":

			if(!anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
				anim.Play ("Idle");
			
			behavior = "default";
			agent.Stop();


			break;





		}

	
	}

	public void Rescue_hostage(){
		Debug.Log ("Rescue Hostage");
		KillEnemies = KillEnemies+1;

		// With the default of 2, the first call only counts and the second starts the run.
		if(KillEnemies >= RescueAfterKillEnemies)
		{

			behavior="Fredom";

		}
	}

	public void Die(){
		Debug.Log ("Die Hostage");
		if(isDead)
			return;

		isDead = true;
		agent.Stop ();
		anim.Play ("Death");

		Destroy (gameObject,10);

		Invoke ("ShowWindowGameover",2);

	}
	public void ShowWindowGameover(){

		if(Ob_GPmanaer!= null)
		{
			Ob_GPmanaer.GameOver();
		}

	}




}
