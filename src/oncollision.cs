/*
 * Logs every collision this object takes and destroys the object itself when the other object is
 * tagged "cube".
 */
using System;

using UnityEngine;

public class oncollision : MonoBehaviour
{
    private void OnCollisionEnter(Collision col)
    {
        Debug.Log("ONcollisionentered");
        if (col.gameObject.tag == "cube")
        {
            Debug.Log("GameDestroyedentered");
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
