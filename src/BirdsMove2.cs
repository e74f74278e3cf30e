/*
 * Continues the bird's flight after BirdsMove hands over: it disables BirdsMove, keeps moving
 * toward target by the offset times speed and deltaTime, loops the flying clip and removes its own
 * object.
 */
using System;

[Serializable]
public class BirdsMove2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;
    public float speed;
    private bool moving;
    private UnityEngine.Vector3 dir;
    public UnityEngine.GameObject cube1;
    public UnityEngine.GameObject cube2;
    public BirdsMove birdScript1;

    public void Start()
    {
        birdScript1.enabled = false;
        this.animation.Stop("takeOff");
    }

    public void Update()
    {
        this.animation.Stop("takeOff");
        dir = this.target.position - this.transform.position;
        moving = true;
        if (moving)
        {
            this.transform.Translate(dir * speed * UnityEngine.Time.deltaTime);
            this.animation.Play("flying");
            // Repeated every frame; the first call's 9-second timer is the one that removes the
            // object.
            UnityEngine.Object.Destroy(this.gameObject, 9);
        }
    }

    public BirdsMove2()
    {
        speed = 5.0f;
    }
}
