// Stand-in for AdmobVNTIS, the banner of the AdMob ad plug-in (no ad service here): quitCode only looks it up.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
}
