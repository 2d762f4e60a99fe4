/*
 * Drives an enemy that patrols three waypoints and, once the static flag
 * FPSInputController.isshoot is set, runs to a fourth point, where it stands facing the player and
 * firing. Update recomputes the waypoint distances every frame, advances the loop target near a
 * waypoint, and then picks walk, run/fire or death from firstshoot and isshoot. Its distance to
 * point4 and its firing flag are static, so every instance of this class shares them. On death it
 * plays an animation, is destroyed after 2 s and adds 100 points and one target to the score
 * component found by name at start.
 */
using System;

using UnityEngine;

public class movement6 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance3;
    public GameObject point4;
    /// <summary>
    /// Static, so every instance writes this value each frame and the run/fire checks below read
    /// the value written last.
    /// </summary>
    public static float distance4;
    public GameObject player;
    public float distance1;
    public float runspeed;
    public float distance2;
    public float firstshoot;
    /// <summary>
    /// Static and set true in Start, so it reads true as soon as any instance starts, before any
    /// firing; the death branch sets it false.
    /// </summary>
    public static bool isfiring1;
    public float speed;
    public int movepoint;
    public bool togglegamescore;
    public GameObject scorer;

    // Use this for initialization

    private void Start()
    {
        this.speed = 5f;
        this.player = GameObject.Find("Player");
        this.firstshoot = 0f;
        this.movepoint = 1;
        // Looked up by object name, so the scene needs an object named "Score" that carries the
        // score component used in the death branch.
        this.scorer = GameObject.Find("Score");
        movement6.isfiring1 = true;
        this.runspeed = 8f;
        this.togglegamescore = true;
    }

    // Update is called once per frame

    private void Update()
    {
        this.distance1 = Vector3.Distance(base.transform.position, this.point1.transform.position);
        this.distance2 = Vector3.Distance(base.transform.position, this.point2.transform.position);
        this.distance3 = Vector3.Distance(base.transform.position, this.point3.transform.position);
        movement6.distance4 = Vector3.Distance(base.transform.position, this.point4.transform.position);
        // Within 3 units of a waypoint the target moves to the next: point1 to point2, point2 to
        // point3, point3 to point1. The checks run in order, so the last one that matches decides
        // the target.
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
        // Patrols only while firstshoot is exactly 0 and no shot has been flagged; the step is
        // speed 5 times frame time.
        if (this.firstshoot == 0f && !FPSInputController.isshoot)
        {
            if (this.movepoint == 1)
            {
                base.animation.Play("MGR_Cautious_walk");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point1.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point1.transform.position);
            }
            if (this.movepoint == 2)
            {
                base.animation.Play("MGR_Cautious_walk");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point2.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point2.transform.position);
            }
            if (this.movepoint == 3)
            {
                base.animation.Play("MGR_Cautious_walk");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point3.transform.position);
            }
        }
        if (this.firstshoot == 0f && FPSInputController.isshoot)
        {
            // At exactly 5 units both the run test and the fire test pass, so the enemy steps once
            // and then plays the fire animation in the same frame.
            if (movement6.distance4 >= 5f)
            {
                base.animation.Play("MRG_Run");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point4.transform.position, this.runspeed * Time.deltaTime);
                base.transform.LookAt(this.point4.transform.position);
            }
            if (movement6.distance4 <= 5f)
            {
                base.animation.Play("MRG_Fire_standing");
                movement6.isfiring1 = true;
                base.transform.LookAt(this.player.transform.position);
            }
        }
        // Repeats every frame during the 2 s delay before destruction, which is why
        // togglegamescore is needed to add the score only once.
        if (this.firstshoot >= 1f)
        {
            movement6.isfiring1 = false;
            base.animation.Play("MRG_Daying_on_belt");
            UnityEngine.Object.Destroy(base.gameObject, 2f);
            if (this.togglegamescore)
            {
                Debug.Log("Score is increased");
                // Each kill adds 100, so a level whose goal is 1200 needs 12 kills from this and
                // the other scoring scripts.
                this.scorer.GetComponent<score>().GameScore += 100;
                this.scorer.GetComponent<score>().count++;
                this.togglegamescore = false;
            }
        }
    }
}
