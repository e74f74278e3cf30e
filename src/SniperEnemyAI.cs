using UnityEngine;
using System.Collections;

public class SniperEnemyAI : MonoBehaviour {

//When true the snipers stop the player: PlayerFire hides the joystick
public static bool enemiesStop;
}
