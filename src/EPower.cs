using UnityEngine;

/// <summary>
/// E power.
/// </summary>
public class EPower : MonoBehaviour {

	public GameObject enemy;
	public int health;
	void Start () {
		health = (int)enemy.GetComponent<CharacterDamage> ().hitPoints;

		// This overrides the value read from CharacterDamage, so health always starts at 100.
		health = 100;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
