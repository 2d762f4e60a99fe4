// Stand-in for AS_Bullet, the sniper kit's bullet: it hands its hit to the AS_BulletHiter on the object that it strikes.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
    public void Strike(GameObject target)
    {
        AS_BulletHiter hiter = target.GetComponent<AS_BulletHiter>();
        if (hiter != null)
        {
            hiter.OnHit(new RaycastHit { point = target.transform.position }, this);
        }
    }
}
