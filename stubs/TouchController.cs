// Stand-in for TouchController, the touch-control plug-in on "CF-FPP": score only disables it.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
