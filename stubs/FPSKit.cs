// Stand-in for the FPS kit asset (not served by any registry): the camera's player link, the
// player's hit points and the weapon effects, with only the members the scripts call.
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public GameObject playerObj;
}

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100f;
    public WeaponEffects WeaponEffectsComponent;

    public void ApplyDamage(float damage, Transform attacker, bool isMeleeAttack)
    {
        hitPoints = Mathf.Clamp(hitPoints - damage, 0f, 100f);
    }
}

public class WeaponEffects : MonoBehaviour
{
    public void ExplosionEffect(Vector3 position)
    {
        Debug.Log("Explosion at " + position);
    }
}
