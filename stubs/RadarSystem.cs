// Plain stand-in for the radar: PlayerFire only turns it on and off.
public class RadarSystem : UnityEngine.MonoBehaviour
{
}
