/*
 * Runs the mode-selection menu. A top screen offers attack and survival modes and a button that
 * loads scene 0. Each mode opens a panel of five level buttons that load build indices 2 to 6.
 * Level 1 is always open. Levels 2 to 5 show a button only when their PlayerPrefs key is 1 and
 * otherwise draw a lock texture; attack mode uses keys "L2" to "L5" and survival uses "BL2" to
 * "BL5". Update turns this object's audio on or off each frame from the stored "MusicOn" string.
 */
using UnityEngine;


public class selection : MonoBehaviour
{
    /// <summary>
    /// isAttack and isSurviv pick the panel; the top buttons always set one true and the other
    /// false, and neither true shows the top screen.
    /// </summary>
    public bool isAttack;
    public bool isSurviv;
    public Texture2D titleText;
    public Rect titleR;
    public Texture2D backgroundTex;
    public Rect backgroundR;
    public GUIStyle manuStyle;
    public Rect manuR;
    public GUIStyle survivStyel;
    public Rect suvivR;
    public Texture2D survBGText;
    public Rect SruvBGR;
    public Texture2D susrTitleText;
    public Rect survtitleR;
    public GUIStyle Slevel1Style;
    public Rect Slevel1R;
    public Texture2D lockText1;
    public Rect LockR1;
    public GUIStyle Slevel2Style;
    public Rect Slevel2R;
    public Texture2D lockText2;
    public Rect LockR2;
    public GUIStyle Slevel3Style;
    public Rect Slevel3R;
    public Texture2D lockText3;
    public Rect LockR3;
    public GUIStyle Slevel4Style;
    public Rect Slevel4R;
    public Texture2D lockText4;
    public Rect LockR4;
    public GUIStyle Slevel5Style;
    public Rect Slevel5R;
    public Texture2D lockText5;
    public Rect LockR5;
    public GUIStyle SBackStyle;
    public Rect SbackR;
    public GUIStyle attackStyle;
    public Rect attckR;
    public Texture2D attkBGText;
    public Rect attkBGR;
    public Texture2D attckTitleText;
    public Rect attcktitleR;
    public GUIStyle Alevel1Style;
    public Rect Alevel1R;
    public Texture2D AlockText1;
    public Rect ALockR1;
    public GUIStyle Alevel2Style;
    public Rect Alevel2R;
    public Texture2D AlockText2;
    public Rect ALockR2;
    public GUIStyle Alevel3Style;
    public Rect Alevel3R;
    public Texture2D AlockText3;
    public Rect ALockR3;
    public GUIStyle Alevel4Style;
    public Rect Alevel4R;
    public Texture2D AlockText4;
    public Rect ALockR4;
    public GUIStyle Alevel5Style;
    public Rect Alevel5R;
    public Texture2D AlockText5;
    public Rect ALockR5;
    public GUIStyle AbackStyle;
    public Rect AbackR;
    public int GunNum;
    public GUIStyle nextStyle;
    public Rect nextR;
    public GUIStyle previousStyle;
    public Rect previousR;
    /// <summary>
    /// Design resolution; GUI rectangles are authored for 1280 × 800 and scaled to the actual
    /// screen in OnGUI.
    /// </summary>
    public float native_width = 1280f;
    public float native_height = 800f;

    // Use this for initialization

    private void Start()
    {
        this.isAttack = false;
        this.isSurviv = false;
        this.GunNum = 1;
    }

    // Update is called once per frame

    private void Update()
    {
        // Only the exact strings "True" and "False" change the audio; any other stored value
        // leaves audio.enabled as it is.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            this.audio.enabled = true;
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            this.audio.enabled = false;
        }
    }

    private void OnGUI()
    {
        // Screen size over design size, e.g. a 2560 × 1600 screen gives scale 2 on both axes.
        float scaleX = Screen.width / this.native_width;
        float scaleY = Screen.height / this.native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
        // The top screen draws only when no mode panel is open; a mode button sets its flag, so
        // that panel also draws later in this same GUI pass.
        if (!this.isAttack && !this.isSurviv)
        {
            GUI.DrawTexture(this.titleR, this.titleText);
            GUI.DrawTexture(this.backgroundR, this.backgroundTex);
            if (GUI.Button(this.attckR, string.Empty, this.attackStyle))
            {
                // Saves the chosen mode: 1 for attack, 2 for survival.
                PlayerPrefs.SetInt("Mode", 1);
                this.isAttack = true;
                this.isSurviv = false;
            }
            if (GUI.Button(this.suvivR, string.Empty, this.survivStyel))
            {
                PlayerPrefs.SetInt("Mode", 2);
                this.isAttack = false;
                this.isSurviv = true;
            }
            if (GUI.Button(this.manuR, string.Empty, this.manuStyle))
            {
                // Loads build index 0.
                Application.LoadLevel(0);
            }
        }
        if (this.isSurviv)
        {
            GUI.DrawTexture(this.SruvBGR, this.survBGText);
            GUI.DrawTexture(this.survtitleR, this.susrTitleText);
            // Back clears the flag, but the rest of this panel still draws in this pass; the top
            // screen appears from the next pass.
            if (GUI.Button(this.SbackR, string.Empty, this.SBackStyle))
            {
                this.isSurviv = false;
            }
            // Level n loads build index n + 1, so level 1 loads 2 and level 5 loads 6.
            if (GUI.Button(this.Slevel1R, string.Empty, this.Slevel1Style))
            {
                Application.LoadLevel(2);
            }
            // Lock textures are numbered one lower than the level they cover: level 2 locked draws
            // LockR1 with lockText1, and level 5 locked draws LockR4 with lockText4.
            if (PlayerPrefs.GetInt("BL2") == 1)
            {
                if (GUI.Button(this.Slevel2R, string.Empty, this.Slevel2Style))
                {
                    Application.LoadLevel(3);
                }
            }
            else
            {
                GUI.DrawTexture(this.LockR1, this.lockText1);
            }
            if (PlayerPrefs.GetInt("BL3") == 1)
            {
                if (GUI.Button(this.Slevel3R, string.Empty, this.Slevel3Style))
                {
                    Application.LoadLevel(4);
                }
            }
            else
            {
                GUI.DrawTexture(this.LockR2, this.lockText2);
            }
            if (PlayerPrefs.GetInt("BL4") == 1)
            {
                if (GUI.Button(this.Slevel4R, string.Empty, this.Slevel4Style))
                {
                    Application.LoadLevel(5);
                }
            }
            else
            {
                GUI.DrawTexture(this.LockR3, this.lockText3);
            }
            if (PlayerPrefs.GetInt("BL5") == 1)
            {
                if (GUI.Button(this.Slevel5R, string.Empty, this.Slevel5Style))
                {
                    Application.LoadLevel(6);
                }
            }
            else
            {
                GUI.DrawTexture(this.LockR4, this.lockText4);
            }
            // Logged on every GUI pass while the survival panel is open, which is more than once
            // per frame.
            Debug.Log("suvive mode");
        }
        if (this.isAttack)
        {
            GUI.DrawTexture(this.attkBGR, this.attkBGText);
            GUI.DrawTexture(this.attcktitleR, this.attckTitleText);
            if (GUI.Button(this.AbackR, string.Empty, this.AbackStyle))
            {
                this.isAttack = false;
            }
            if (GUI.Button(this.Alevel1R, string.Empty, this.Alevel1Style))
            {
                Application.LoadLevel(2);
                Debug.Log("Attack level 1");
            }
            // "L2" is set to 1 by the score component when the level at build index 2 is
            // completed, which unlocks this button that loads build index 3; "L3" and "L4" follow
            // the same pattern.
            if (PlayerPrefs.GetInt("L2") == 1)
            {
                if (GUI.Button(this.Alevel2R, string.Empty, this.Alevel2Style))
                {
                    Application.LoadLevel(3);
                    Debug.Log("Attack level 2");
                }
            }
            else
            {
                // As in survival, ALockR1 and AlockText1 cover level 2, and the numbers stay one
                // lower for each later level.
                GUI.DrawTexture(this.ALockR1, this.AlockText1);
            }
            if (PlayerPrefs.GetInt("L3") == 1)
            {
                if (GUI.Button(this.Alevel3R, string.Empty, this.Alevel3Style))
                {
                    Application.LoadLevel(4);
                }
            }
            else
            {
                GUI.DrawTexture(this.ALockR2, this.AlockText2);
            }
            if (PlayerPrefs.GetInt("L4") == 1)
            {
                if (GUI.Button(this.Alevel4R, string.Empty, this.Alevel4Style))
                {
                    Application.LoadLevel(5);
                }
            }
            else
            {
                GUI.DrawTexture(this.ALockR3, this.AlockText3);
            }
            if (PlayerPrefs.GetInt("L5") == 1)
            {
                if (GUI.Button(this.Alevel5R, string.Empty, this.Alevel5Style))
                {
                    Application.LoadLevel(6);
                }
            }
            else
            {
                GUI.DrawTexture(this.ALockR4, this.AlockText4);
            }
            Debug.Log("attack mode");
        }
    }
}
