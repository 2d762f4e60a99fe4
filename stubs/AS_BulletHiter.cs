// Stand-in for AS_BulletHiter of the sniper kit: the part of a target that its bullet hands each hit to.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        Debug.Log(base.gameObject.name + " is hit");
    }

    public void AddAudio(Vector3 point)
    {
        Debug.Log("Hit sound at " + point);
    }
}
