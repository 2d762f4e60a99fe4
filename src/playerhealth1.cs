/*
 * Reduces the player's health, which is held as the width of the GameMaster's healthR rectangle,
 * when a bullet or an enemy rocket collides with the player. It also sets a GUI scale matrix each
 * GUI pass.
 */
using UnityEngine;

public class playerhealth1 : MonoBehaviour
{
    public float PlayerHealth;
    public Texture2D bloodStyle;
    public Rect bloodR;
    public bool blood;
    private float native_height = 800f;
    private float native_width = 1280f;

    // Use this for initialization

    private void Start()
    {
        // Takes a one-time copy of the health width at start; the hits below change healthR.width
        // directly, so this copy does not follow them.
        this.PlayerHealth = GameObject.Find("GameMaster").GetComponent<GameMaster>().healthR.width;
    }

    // Update is called once per frame

    private void Update()
    {
    }

    private void OnCollisionEnter(Collision colli)
    {
        if (colli.gameObject.tag == "bullet")
        {
            Debug.Log("Bullet Hit");
            // A bullet takes 0.7 off the width; a rocket takes 2.9 and sets blood, which nothing
            // in this class resets.
            GameObject.Find("GameMaster").GetComponent<GameMaster>().healthR.width -= 0.7f;
        }
        if (colli.gameObject.tag == "enemyrocket")
        {
            this.blood = true;
            Debug.Log("Rocket hit");
            GameObject.Find("GameMaster").GetComponent<GameMaster>().healthR.width -= 2.9f;
        }
    }

    private void OnGUI()
    {
        // The scale here is native size divided by screen size, e.g. 1280 / 1920 ≈ 0.67 on a
        // 1920-wide screen; the other GUI scripts divide the other way round.
        float scaleX = this.native_width / Screen.width;
        float scaleY = this.native_height / Screen.height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
    }
}
