using UnityEngine;

/// <summary>
/// On GP_Manager in the hostage mission: GP_manager.KillEnemy reports each kill here, and the
/// hostage is freed after its RescueAfterKillEnemies kills.
/// </summary>
public class Target : MonoBehaviour
{
	public Hostage hostage;

	public void checkClearArea()
	{
		hostage.Rescue_hostage();
	}
}
