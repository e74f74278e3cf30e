using UnityEngine;
using System.Collections;

public class PlayerProperties : MonoBehaviour {

public GameObject GunMachine;
public GameObject GunTT;
public GameObject RL;
//1000 is full health, 0 or less is game over
public static float playerHealth;

//Full health again at each start of the game
public void loadPlayerProperties() {
	playerHealth = 1000;
	}
}
