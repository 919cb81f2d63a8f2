// Replacement for the first-person shooter framework (asset store) that the game is built on: the
// player's and an enemy's hit points, the camera's player, and the weapon effects. Movement, shooting
// and AI are the framework's and are not here; the host reports their results.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100f;
    public WeaponEffects WeaponEffectsComponent;

    public void ApplyDamage(float damage, Transform attacker, bool isMeleeAttack) { hitPoints -= damage; }
}

public class CharacterDamage : MonoBehaviour
{
    public float hitPoints = 100f;
}

public class CameraControl : MonoBehaviour
{
    public GameObject playerObj;
}

public class WeaponEffects : MonoBehaviour
{
    public void ExplosionEffect(Vector3 position) { Debug.Log("explosion at " + position); }
}
