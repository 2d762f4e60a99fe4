using System;

using UnityEngine;

public class spawn : MonoBehaviour
{
    // Use this for initialization

    private void Start()
    {
        // Spawns Resources/_prefabs/Marine at this transform once. If the prefab is not found,
        // Load returns null and Instantiate throws.
        UnityEngine.Object.Instantiate(Resources.Load("_prefabs/Marine", typeof(GameObject)), base.transform.position, base.transform.rotation);
    }

    // Update is called once per frame

    private void Update()
    {
    }
}
