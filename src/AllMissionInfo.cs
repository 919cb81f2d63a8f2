using UnityEngine;

/// <summary>
/// The arrays are separate, so nothing here keeps their lengths equal.
/// </summary>
public class AllMissionInfo : MonoBehaviour {

	public	string[]	MissionName;
	public	string[]	MissionTask;
	public	string[]	MissionDate;
	public	string[] MissionLocation;
	public	int[] TotalKillInMission;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
