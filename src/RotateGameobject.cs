/*
 * Spins this object about its Y axis at speed degrees per second.
 */
using UnityEngine;

public class RotateGameobject : MonoBehaviour {
	public int speed=10;

	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(0,Time.deltaTime*speed,0);
	}
}
