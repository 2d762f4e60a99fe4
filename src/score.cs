/*
 * Shows the running score, and in scenes at build index 2, 3 and 4 also shows a target counter
 * against that level's goal. When the score reaches the goal, the completion key for that level is
 * saved and the pause and hit components are disabled. After a 2.5 s countdown the completion
 * panel opens. That panel freezes time, disables the gameplay components, hides the player and
 * offers buttons for the main menu or the next scene. Enemy and tank scripts write GameScore and
 * count directly when they die.
 */
using UnityEngine;

public class score : MonoBehaviour
{
    public float timer;
    public GUIStyle scor;
    public Rect scoreR;
    public int GameScore;
    public Rect comp;
    public GUIStyle compBGR;
    public bool compe;
    public Rect pscor;
    public GUIStyle pscoreBGR;
    public GUIStyle mainBGR;
    public Rect maintext;
    public GUIStyle nextBGR;
    public Rect next;
    public bool isnext;
    /// <summary>
    /// Delay before the completion panel opens; it counts down only after the level's score goal is
    /// reached.
    /// </summary>
    public float tim;
    /// <summary>
    /// Raised by one per kill in the enemy scripts and shown as "Targets n/goal".
    /// </summary>
    public int count;
    public GUIStyle countBGR;
    public Rect counter;
    public GUIStyle countBGR2;
    public Rect counter2;
    public GUIStyle Gamebgr;
    public Rect gamepanel;
    public float width = 1280f;
    public float height = 800f;
    public GameObject player;

    // Use this for initialization

    private void Start()
    {
        this.timer = 5f;
        this.GameScore = 0;
        this.compe = false;
        this.count = 0;
        this.tim = 2.5f;
        // Clears the static hit flag of destoryBullet at level start.
        destoryBullet.ishit = false;
        this.isnext = false;
        Time.timeScale = 1f;
    }

    // Update is called once per frame

    private void Update()
    {
    }

    private void OnGUI()
    {
        // Design size 1280 × 800; rectangles are scaled by screen size over design size, e.g. 960
        // / 800 = 1.2 on an 800-to-960 height change.
        float scaleX = Screen.width / this.width;
        float scaleY = Screen.height / this.height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
        GUI.Box(this.scoreR, "Score:" + this.GameScore, this.scor);
        // The goal is 100 points per target: 12 targets give 1200 here, 15 give 1500 and 17 give
        // 1700 in the next two scenes.
        if (Application.loadedLevel == 2)
        {
            GUI.Box(this.counter, "Targets  " + Mathf.RoundToInt(this.count) + "/12", this.countBGR);
            if (this.GameScore >= 1200)
            {
                GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
                GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
                // Completing build index 2 stores "L2", which the level selection reads to unlock
                // the button that loads build index 3.
                PlayerPrefs.SetInt("L2", 1);
                // The countdown is done in OnGUI with the frame delta, so it begins only once
                // GameScore reaches the goal.
                this.tim -= Time.deltaTime;
                if (this.tim <= 0f)
                {
                    this.compe = true;
                }
            }
        }
        if (Application.loadedLevel == 3)
        {
            GUI.Box(this.counter, "Targets  " + Mathf.RoundToInt(this.count) + "/15", this.countBGR);
            if (this.GameScore >= 1500)
            {
                GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
                GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
                PlayerPrefs.SetInt("L3", 1);
                this.tim -= Time.deltaTime;
                if (this.tim <= 0f)
                {
                    this.compe = true;
                }
            }
        }
        if (Application.loadedLevel == 4)
        {
            GUI.Box(this.counter, "Targets  " + Mathf.RoundToInt(this.count) + "/17", this.countBGR);
            if (this.GameScore >= 1700)
            {
                GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
                GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
                PlayerPrefs.SetInt("L4", 1);
                this.tim -= Time.deltaTime;
                if (this.tim <= 0f)
                {
                    this.compe = true;
                }
            }
        }
        // Once compe is true it stays true, so everything below runs on every GUI pass until a
        // button loads another scene.
        if (this.compe)
        {
            // A time scale of 0 stops all time-scaled movement and animation, and each later frame
            // delta becomes 0.
            Time.timeScale = 0f;
            GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
            GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
            GameObject.Find("Health").GetComponent<health>().enabled = false;
            Camera.main.GetComponent<AudioSource>().mute = true;
            GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
            GameObject.Find("Time").GetComponent<GameTime>().enabled = false;
            GUI.Button(this.comp, string.Empty, this.compBGR);
            GUI.Box(this.gamepanel, string.Empty, this.Gamebgr);
            GUI.Box(this.pscor, "Your score is : " + this.GameScore, this.pscoreBGR);
            GUI.Box(this.counter2, " Level Completed ", this.countBGR2);
            // The player stays hidden while the panel is open; the buttons below set it active
            // again before loading.
            this.player.SetActive(false);
            if (GUI.Button(this.maintext, string.Empty, this.mainBGR))
            {
                this.player.SetActive(true);
                Application.LoadLevel("MainMenu");
            }
            // The next scene is chosen by the current build index: 2 loads "Level2", 3 loads
            // "Level3", 4 loads "LevelEnd" and 5 loads "MainMenu". The next button is drawn only
            // for the current index, because each && stops before GUI.Button when the index does
            // not match.
            if (Application.loadedLevel == 2 && GUI.Button(this.next, string.Empty, this.nextBGR))
            {
                this.player.SetActive(true);
                Application.LoadLevel("Level2");
                Camera.main.GetComponent<AudioSource>().mute = false;
            }
            if (Application.loadedLevel == 3 && GUI.Button(this.next, string.Empty, this.nextBGR))
            {
                Camera.main.GetComponent<AudioSource>().mute = false;
                Application.LoadLevel("Level3");
            }
            if (Application.loadedLevel == 4 && GUI.Button(this.next, string.Empty, this.nextBGR))
            {
                this.player.SetActive(true);
                Application.LoadLevel("LevelEnd");
                Camera.main.GetComponent<AudioSource>().mute = false;
            }
            if (Application.loadedLevel == 5 && GUI.Button(this.next, string.Empty, this.nextBGR))
            {
                this.player.SetActive(true);
                Application.LoadLevel("MainMenu");
            }
        }
    }
}
