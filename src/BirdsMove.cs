/*
 * Flies the bird toward target each frame. Once cube1 and cube2 come within 20 units, it plays
 * landing and then takeOff on timers, and then enables BirdsMove2. The flags landingAnim,
 * landingOff and takeoff each flip once so that no stage restarts, and control passes from Update
 * to wait to wait2.
 */
using System;

[Serializable]
public class BirdsMove : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;
    public float speed;
    private bool moving;
    private UnityEngine.Vector3 dir;
    public UnityEngine.GameObject cube1;
    public UnityEngine.GameObject cube2;
    public bool landingAnim;
    public bool landingOff;
    public bool takeoff;
    public BirdsMove2 birdScript2;

    public void Start()
    {
        birdScript2.enabled = false;
    }

    public void Update()
    {
        // Kept off every frame until wait2 turns it on. BirdsMove2.Start then disables its
        // birdScript1, which stops this line from switching it off again.
        this.birdScript2.enabled = false;
        dir = this.target.position - this.transform.position;
        moving = true;
        if (moving)
        {
            // The step is the whole offset times speed times deltaTime, so it shrinks as the bird
            // nears target: offset 10, speed 5 and deltaTime 0.02 move it 1 unit.
            this.transform.Translate(dir * speed * UnityEngine.Time.deltaTime);
            if (!landingAnim)
                this.animation.Play("flying");
        }
        if (UnityEngine.Vector3.Distance(this.cube1.transform.position, this.cube2.transform.position) < 20)
        {
            UnityEngine.MonoBehaviour.print("less than 50");
            // Landing runs 5.03 seconds, then takeOff runs 4.967 seconds; both are timed once.
            if (!landingAnim)
                this.Invoke("wait", 5.03f);
            // Set after the Invoke, so only the first close frame schedules wait; later frames
            // also skip the flying clip above.
            landingAnim = true;
            this.animation.Stop("flying");
            if (!landingOff)
                this.animation.Play("landing");
        }
    }

    public void wait()
    {
        this.landingOff = true;
        UnityEngine.MonoBehaviour.print("w88888");
        this.animation.Stop("landing");
        if (!takeoff)
            this.animation.Play("takeOff");
        Invoke("wait2", 4.967f);
    }

    public void wait2()
    {
        takeoff = true;
        this.animation.Stop("takeOff");
        this.animation.Play("flying");
        this.birdScript2.enabled = true;
    }

    public BirdsMove()
    {
        speed = 5.0f;
    }
}
