/*
 * Walks an enemy around a loop of three waypoints and, once the static flag
 * FPSInputController.isshoot is set, runs it to a fourth point, where it stands facing the player.
 * It works like the other movement scripts, but it keeps all its distances per instance, sets no
 * firing flag and awards no score. The death branch runs only when firstshoot reaches 1 or more,
 * and nothing in this class raises it.
 */
using System;

using UnityEngine;

public class movement5 : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public float distance3;
    public GameObject point4;
    public float distance4;
    public GameObject player;
    public float distance1;
    public float distance2;
    public float firstshoot;
    public float speed;
    public float runspeed;
    /// <summary>
    /// 1, 2 or 3 picks point1, point2 or point3 as the current walk target.
    /// </summary>
    public int movepoint;

    // Use this for initialization

    private void Awake()
    {
        // Initialised in Awake rather than Start, so the values are in place before any Start
        // method in the scene runs.
        this.speed = 5f;
        this.player = GameObject.Find("Player");
        this.firstshoot = 0f;
        this.movepoint = 1;
        this.runspeed = 8f;
    }

    // Update is called once per frame

    private void Update()
    {
        this.distance1 = Vector3.Distance(base.transform.position, this.point1.transform.position);
        this.distance2 = Vector3.Distance(base.transform.position, this.point2.transform.position);
        this.distance3 = Vector3.Distance(base.transform.position, this.point3.transform.position);
        this.distance4 = Vector3.Distance(base.transform.position, this.point4.transform.position);
        // Within 3 units of a waypoint the target moves to the next one: point1 to point2, point2
        // to point3, point3 to point1. The later check wins if two waypoints are close at once.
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
        // The walk branch needs firstshoot exactly 0, so a dead enemy stops patrolling.
        if (this.firstshoot == 0f && !FPSInputController.isshoot)
        {
            if (this.movepoint == 1)
            {
                base.animation.Play("Walking");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point1.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point1.transform.position);
            }
            if (this.movepoint == 2)
            {
                base.animation.Play("Walking");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point2.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point2.transform.position);
            }
            if (this.movepoint == 3)
            {
                base.animation.Play("Walking");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point3.transform.position, this.speed * Time.deltaTime);
                base.transform.LookAt(this.point3.transform.position);
            }
        }
        if (this.firstshoot == 0f && FPSInputController.isshoot)
        {
            // Runs at runspeed 8 until within 5 units of point4; at exactly 5 both branches run,
            // and the fire animation plays last.
            if (this.distance4 >= 5f)
            {
                base.animation.Play("Run");
                base.transform.position = Vector3.MoveTowards(base.transform.position, this.point4.transform.position, this.runspeed * Time.deltaTime);
                base.transform.LookAt(this.point4.transform.position);
            }
            if (this.distance4 <= 5f)
            {
                base.animation.Play("Fire_standing");
                base.transform.LookAt(this.player.transform.position);
            }
        }
        // Runs each frame until the object is destroyed 1.1 s later; this class adds no score.
        if (this.firstshoot >= 1f)
        {
            base.animation.Play("Daying_on_back");
            UnityEngine.Object.Destroy(base.gameObject, 1.1f);
        }
    }
}
