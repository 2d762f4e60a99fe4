// Stand-in for AdmobVNTIS_Interstitial, the interstitial of the AdMob ad plug-in (no ad service here):
// showInterstitial writes a line saying that an interstitial ad was shown, and nothing more.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public void showInterstitial()
    {
        Debug.Log("Interstitial ad shown");
    }
}
