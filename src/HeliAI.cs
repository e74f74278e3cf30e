/*
 * Flies the helicopter to a point verticalDistance below target and shows the rope once it is
 * there. It also drives a timed sequence through static flags that other scripts share. Start
 * schedules the calls: heliReadyToFly at 10 seconds clears heliArrival and sets
 * HeliAIReturn.heliDepart, and EnemiesJumpOut at 11 seconds sets heliEnemiesJumpOut.
 */
using System;

[Serializable]
public class HeliAI : UnityEngine.MonoBehaviour
{
    public float verticalDistance;
    public float maxMovementSpeed;
    public UnityEngine.Transform target;
    public UnityEngine.GameObject helitarget;
    public UnityEngine.GameObject rope;
    /// <summary>
    /// Static, so every HeliAI and every script reading it sees one shared value.
    /// </summary>
    public static bool heliArrival;
    public static bool heliEnemiesJumpOut;

    public void Start()
    {
        // Hidden at start; once Update shows it, no code here hides it again.
        rope.gameObject.SetActive(false);
        HeliAI.heliArrival = true;
        this.Invoke("EnemiesJumpOut", 11);

        this.Invoke("heliReadyToFly", 10);
        this.Invoke("ShouldInstantiateHeliEnemy", 5);
    }

    public void Update()
    {
        UnityEngine.Vector3 relativePos = this.target.position - this.transform.position;
        // Subtracting verticalDistance makes the offset zero at that many units below target, so
        // that is where the helicopter settles.
        relativePos.y = relativePos.y - verticalDistance;
        // The step is capped at maxMovementSpeed in any direction. Offset (10,0,0), deltaTime 0.02
        // and max speed 5 give (0.2,0,0) capped to (0.1,0,0).
        this.transform.position = this.transform.position + UnityEngine.Vector3.ClampMagnitude(relativePos * UnityEngine.Time.deltaTime, maxMovementSpeed * UnityEngine.Time.deltaTime);
        UnityEngine.MonoBehaviour.print(UnityEngine.Vector3.Distance(this.target.position, this.gameObject.transform.position));
        // The rope appears within 0.007 of the offset point.
        if (UnityEngine.Vector3.Distance(this.target.position - new UnityEngine.Vector3(0, verticalDistance, 0), this.gameObject.transform.position) < 0.007f)
            rope.gameObject.SetActive(true);
    }

    public virtual void heliReadyToFly()
    {
        HeliAI.heliArrival = false;
        HeliAIReturn.heliDepart = true;
    }

    public virtual void EnemiesJumpOut()
    {
        HeliAI.heliEnemiesJumpOut = true;
    }

    public virtual void ShouldInstantiateHeliEnemy()
    {
    }
}
