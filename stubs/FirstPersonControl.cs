// Plain stand-in for the joystick control: PlayerFire only turns it on and off.
public class FirstPersonControl : UnityEngine.MonoBehaviour
{
}
