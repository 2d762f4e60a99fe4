using UnityEngine;

public class FPSInputController : MonoBehaviour
{
    public static bool isshoot;

    // Use this for initialization

    private void Start()
    {
        FPSInputController.isshoot = false;
    }

    // Update is called once per frame

    private void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            FPSInputController.isshoot = true;
        }
    }
}
