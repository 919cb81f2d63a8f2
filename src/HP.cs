using UnityEngine;

/// <summary>
/// On "FPS Player": while health is below the HUD's low-health mark of 40, it keeps the health offer
/// open. GP_manager.SetTime closes the offer and disables this component.
/// </summary>
public class HP : MonoBehaviour
{
	void Update()
	{
		if (PlayerPref.Health < 40)
		{
			GP_manager.instance.SetUI();
		}
	}
}
