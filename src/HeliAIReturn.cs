/*
 * Flies the object to a point verticalDistance above target with the same capped step as HeliAI,
 * and clears HeliAI.heliEnemiesJumpOut every frame while enabled.
 */
using System;

[Serializable]
public class HeliAIReturn : UnityEngine.MonoBehaviour
{
    public float verticalDistance;
    public float maxMovementSpeed;
    public UnityEngine.Transform target;
    public static bool heliDepart;
    public UnityEngine.GameObject heliChild;

    public void Start()
    {
        // Resets the shared static heliDepart when this component starts.
        HeliAIReturn.heliDepart = false;
    }

    public void Update()
    {
        UnityEngine.Vector3 relativePos = this.target.position - this.transform.position;
        relativePos.y = relativePos.y + verticalDistance;
        this.transform.position = this.transform.position + UnityEngine.Vector3.ClampMagnitude(relativePos * UnityEngine.Time.deltaTime, maxMovementSpeed * UnityEngine.Time.deltaTime);
        HeliAI.heliEnemiesJumpOut = false;
    }
}
