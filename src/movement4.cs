/*
 * Moves an enemy around a loop of three waypoints until the static flag FPSInputController.isshoot
 * turns on, then runs it to a fourth point, where it stands, faces the player and fires. Each
 * frame, Update measures the distance to all four points and advances the loop target when the
 * enemy is within 3 units of a waypoint. It then picks the walk, run/fire or death behaviour from
 * firstshoot and isshoot. firstshoot is set to 0 in Start and nothing in this class raises it.
 * Once some other code raises it to 1 or more, the enemy plays a death animation, is destroyed
 * after 1.5 s and adds score once.
 */
using System;

using UnityEngine;

public class movement4 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public GameObject point4;
    public float distance3;
    public float distance4;
    /// <summary>
    /// Static, so every instance writes to this one value and the run/fire checks read whatever was
    /// written last in the frame.
    /// </summary>
    public static float distance5;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float firstshoot;
    /// <summary>
    /// Static and shared by every instance: set true while an instance stands firing, and false in
    /// the death branch.
    /// </summary>
    public static bool isfiring;
    public float speed;
    public float runspeed;
    /// <summary>
    /// Values 1, 2 and 3 select point1, point2 and point3 as the walk target.
    /// </summary>
    public int movepoint;
    /// <summary>
    /// The death branch runs on every frame until the object is destroyed, so this flag makes sure
    /// the score is added only on the first of those frames.
    /// </summary>
    public bool togglegamescore;
    public GameObject scorer;

    // Use this for initialization

    private void Start()
    {
        player = GameObject.Find("Player");
        firstshoot = 0f;
        movepoint = 1;
        speed = 4f;
        togglegamescore = true;
        isfiring = false;
        runspeed = 8f;
    }

    // Update is called once per frame

    private void Update()
    {
        this.distance1 = Vector3.Distance(base.transform.position, this.point1.transform.position);
        this.distance2 = Vector3.Distance(base.transform.position, this.point2.transform.position);
        this.distance3 = Vector3.Distance(base.transform.position, this.point3.transform.position);
        movement4.distance5 = Vector3.Distance(base.transform.position, this.point4.transform.position);
        // Waypoint handoff: within 3 units of point1 the target becomes point2, then point3, then
        // back to point1. The checks run in order, so if two waypoints are both within 3 units the
        // later check wins; near point1 and point2 at once gives movepoint 3.
        if (this.distance1 < 3f)
        {
            this.movepoint = 2;
        }
        if (this.distance2 < 3f)
        {
            this.movepoint = 3;
        }
        if (this.distance3 < 3f)
        {
            this.movepoint = 1;
        }
        // Walks only while firstshoot is exactly 0 and no shot has been flagged.
        if (this.firstshoot == 0f && !FPSInputController.isshoot)
        {
            if (this.movepoint == 1)
            {
                base.animation.Play("MFT_Cautious_walkOrFireStright");
                // Step is speed times frame time, e.g. 4 × 0.02 s = 0.08 units per frame at 50
                // fps; MoveTowards never overshoots the waypoint.
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point1.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point1.transform.position);
            }
            if (this.movepoint == 2)
            {
                base.animation.Play("MFT_Cautious_walkOrFireStright");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point2.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point2.transform.position);
            }
            if (this.movepoint == 3)
            {
                base.animation.Play("MFT_Cautious_walkOrFireStright");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point3.transform.position);
            }
        }
        if (this.firstshoot == 0f && FPSInputController.isshoot)
        {
            // Both tests include 5, so at exactly 5 units both branches run in the same frame and
            // the fire animation, played second, is the one that shows.
            if (movement4.distance5 >= 5f)
            {
                base.animation.Play("MFT_Run");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point4.transform.position, this.runspeed * Time.deltaTime);
                base.transform.LookAt(this.point4.transform.position);
            }
            if (movement4.distance5 <= 5f)
            {
                base.animation.Play("MFT_Fire_standing");
                movement4.isfiring = true;
                base.transform.LookAt(this.player.transform.position);
            }
        }
        // Any value of 1 or more is nonzero, so the walk and run branches above are skipped from
        // this frame on.
        if (this.firstshoot >= 1f)
        {
            movement4.isfiring = false;
            base.animation.Play("MFT_Daying_on_belt");
            UnityEngine.Object.Destroy(base.gameObject, 1.5f);
            if (this.togglegamescore)
            {
                Debug.Log("Score is increased");
                // scorer is not looked up in Start here, so it must be assigned on the component;
                // the score component tests GameScore and count against each level's target.
                this.scorer.GetComponent<score>().GameScore += 100;
                this.scorer.GetComponent<score>().count++;
                this.togglegamescore = false;
            }
        }
    }
}
