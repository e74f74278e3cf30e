/*
 * Adds a force of bulletspeed along the object's own forward axis to its rigidbody every frame.
 */
using System;

[Serializable]
public class CannonBullet : UnityEngine.MonoBehaviour
{
    public int bulletspeed;
    public UnityEngine.Transform bullet;

    public void Update()
    {
        this.rigidbody.AddForce(this.transform.TransformDirection(new UnityEngine.Vector3(0, 0, this.bulletspeed)));
    }
}
