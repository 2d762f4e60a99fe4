/*
 * Draws the quit-confirmation panel on a 1280 × 800 layout scaled to the screen. Yes quits the
 * application; No resumes time and swaps this panel back for the main menu object. The ad
 * components are looked up by object name when the component first starts.
 */
using System;

using UnityEngine;


public class quitCode : MonoBehaviour
{
    public GameObject quit;
    public GameObject mainMenu;
    public GUIStyle EscapeBGText;
    public Rect EscapeR;
    public GUIStyle YesStyel;
    public Rect yesR;
    public GUIStyle noStyle;
    public Rect noR;
    public GUIStyle BackGroundTex;
    public Rect BackGroundR;
    private bool isEscapeClicked;
    private float native_height = 800f;
    private float native_width = 1280f;
    private AdmobVNTIS banner;
    private AdmobVNTIS_Interstitial interstitial;
    public bool interstitialFlag;

    // Use this for initialization
    void Start()
    {
        // Both lookups use object names and component type names as strings, so the scene must
        // contain these exact objects with these components.
        this.banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
        this.interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
        // Start runs only once in the component's lifetime, so the interstitial is requested on
        // the first activation, not each time the panel is shown.
        this.interstitial.showInterstitial();
    }

    private void OnGUI()
    {
        // Maps the 1280 × 800 design rectangles onto the real screen, e.g. 1920 / 1280 = 1.5
        // horizontally on a 1920-wide screen.
        float scaleX = Screen.width / this.native_width;
        float scaleY = Screen.height / this.native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
        GUI.Box(this.BackGroundR, string.Empty, this.BackGroundTex);
        GUI.Box(this.EscapeR, string.Empty, this.EscapeBGText);
        if (GUI.Button(this.yesR, string.Empty, this.YesStyel))
        {
            Application.Quit();
        }
        if (GUI.Button(this.noR, string.Empty, this.noStyle))
        {
            // Sets time back to normal speed so gameplay runs again, then hides this panel and
            // shows the main menu.
            Time.timeScale = 1f;
            this.quit.SetActive(false);
            this.mainMenu.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
