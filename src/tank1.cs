/*
 * Makes a tank face the player and raise a static firing flag once the static flag
 * FPSInputController.isshoot is set. The tank1hit component raises firstshoot by one for each
 * bullet hit. At four hits the tank spawns its bullet prefab at point, is scheduled for
 * destruction after 2 s and adds 100 points and one target to the score component. The tank never
 * moves.
 */
using System;

using UnityEngine;

public class tank1 : MonoBehaviour
{
    public GameObject player;
    public static float distance1;
    public float firstshoot;
    public GameObject bullet;
    public static bool isfiring1;
    public float speed;
    public int movepoint;
    public bool togglegamescore;
    public GameObject scorer;
    public GameObject point;
    public float spee;

    // Use this for initialization

    private void Start()
    {
        this.player = GameObject.Find("Player");
        this.firstshoot = 0f;
        this.movepoint = 1;
        // Looked up by name, so the scene needs an object called "Score" that carries the score
        // component.
        this.scorer = GameObject.Find("Score");
        tank1.isfiring1 = false;
        this.togglegamescore = true;
    }

    // Update is called once per frame

    private void Update()
    {
        // firstshoot starts at 0 and only goes up, so this test reduces to isshoot being set.
        if (this.firstshoot >= 0f && FPSInputController.isshoot)
        {
            tank1.isfiring1 = true;
            base.transform.LookAt(this.player.transform.position);
        }
        // At four hits or more both blocks run each frame: the first sets isfiring1 true and this
        // one sets it back to false, so false is what other code sees.
        if (this.firstshoot >= 4f)
        {
            tank1.isfiring1 = false;
            if (this.togglegamescore)
            {
                // Guarded by togglegamescore, so the prefab is spawned and the score is added only
                // once, although this branch repeats every frame until the tank is destroyed.
                UnityEngine.Object.Instantiate(this.bullet, this.point.transform.position, base.transform.rotation);
                UnityEngine.Object.Destroy(base.gameObject, 2f);
                this.scorer.GetComponent<score>().GameScore += 100;
                this.scorer.GetComponent<score>().count++;
                this.togglegamescore = false;
            }
        }
    }
}
