/*
 * Each hit adds one to the sibling movement6's firstshoot, then AddAudio and the base OnHit run.
 */
using UnityEngine;

public class movement6hit : AS_BulletHiter
{
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        base.gameObject.GetComponent<movement6>().firstshoot++;
        base.AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }
}
