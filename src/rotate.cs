using UnityEngine;

public class rotate : MonoBehaviour
{
    // Use this for initialization

    private void Start()
    {
    }

    // Update is called once per frame

    private void Update()
    {
        // Turns 10 degrees per second about the local up axis, whatever the frame rate.
        base.transform.Rotate(Vector3.up * Time.deltaTime * 10f);
    }
}
