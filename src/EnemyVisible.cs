/*
 * Shows the health bar only while the main camera is closer than 15 units, checking every frame
 * and calling SetActive only when the state must change.
 */
using UnityEngine;

/// <summary>
/// Hide or Enemy Visible bar
/// </summary>
public class EnemyVisible : MonoBehaviour
{

	Transform Target = null;			
	public GameObject HealthBar = null;	
	Camera mainCamera;
	
	float playerDistance;
	bool isEnemyVisible = true;

	void Start () {
		mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		Target = this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		playerDistance = Vector3.Distance(mainCamera.transform.position, transform.position);
		
		if (HealthBar != null) {
			if (playerDistance < 15.0f && ! HealthBar.activeSelf) {
				HealthBar.SetActive (true);
			}
			if (playerDistance >= 15.0f && HealthBar.activeSelf) {
				HealthBar.SetActive (false);
			}
		}
	}
	
	/// <summary>
	/// True only when the point is in front of the camera and strictly inside the 0 to 1 viewport
	/// range.
	/// </summary>
	bool I_Can_See(Transform targetPoint){
		
		Vector3 screenPos = mainCamera.WorldToViewportPoint(targetPoint.position);
		
		bool isVisible = (screenPos.z > 0 && screenPos.x > 0 && screenPos.x < 1 && screenPos.y > 0 && screenPos.y < 1 );
		
		return isVisible;
	}
}
