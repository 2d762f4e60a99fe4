/*
 * Counts each bullet hit by raising firstshoot on the tank1 component of the same object, then
 * plays hit audio and runs the base hit handling.
 */
using UnityEngine;

public class tank1hit : AS_BulletHiter
{
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        base.gameObject.GetComponent<tank1>().firstshoot++;
        base.AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }
}
