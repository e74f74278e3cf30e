/*
 * Runs the player's combat and HUD. It tracks ammunition and reload timers for three weapons and
 * fires by casting a ray from the centre of the main camera's view. It counts hits per enemy and
 * draws the immediate-mode HUD, including the pause and game-over screens. On each GUI pass, OnGUI
 * calls DrawGamePlayGUI, which reads the fire button and starts CameraJerk; that spends ammo,
 * calls checkHit and, once a magazine is empty, ReloadWeapon. checkHit fills the shared hit field
 * and enemyPower before the Hit handlers read them. Update advances the level stages once the
 * active enemy group is empty and a delayed flag set by ActivateNextZombiesCollection is on.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity adds a CharacterController when this component is attached; the character field below is
/// still assigned separately.
/// </summary>
[RequireComponent (typeof (CharacterController))]
[System.Serializable]

public class PlayerFire : MonoBehaviour {
	
public GameObject prefebFireEffect;
public GameObject prefebMetal;
public GameObject prefebWood;
public GameObject prefebTerrain;
/// <summary>
/// Template for every fired rocket and the visible loaded round; each stage transition in Update
/// shows it again.
/// </summary>
public GameObject rlRocket;
/// <summary>
/// Switched on when a rocket is fired and off again by ReloadWeapon.
/// </summary>
public GameObject prefebRLPartical;
public GameObject gunFireFlamePos;
public GameObject gunFireFlame;
/// <summary>
/// Holds the most recent rocket clone made by CameraJerk; each new shot overwrites it.
/// </summary>
GameObject prefebRL;
public GameObject prefabExplosion;
/// <summary>
/// Spawned by HitSniperEnemy in place of the destroyed enemy and removed after 5 seconds.
/// </summary>
public GameObject enemyRegdollPrefab;
public GameObject enemyFirePos;
public GameObject zombie;
//Joystick GO
public GameObject JoystickBG;
public GameObject JoystickGameObj;
public GameObject touchPad;
//Enviorenmental Effect
public GameObject metalEffect;
public GameObject concreteEffect;
public GameObject dirtEffect;
public GameObject bloodEffect;
//Effect after Destroying Wall
public GameObject brokenWall1;
public GameObject brokenWall2;
public GameObject brokenWall3;
// Destroying walls
public GameObject wall1;
public GameObject wall2;
public GameObject wall3;
//Building Fire
public GameObject prefabBuildingFire;
public GameObject prefabBuildingSmoke;
//Wall Effect 
public GameObject wall1Effect;
/// <summary>
/// Hidden together with the wall at the same stage transition.
/// </summary>
public GameObject drums1;
public GameObject wall2Effect;
public GameObject drums2;
public GameObject wall3Effect;
public GameObject drums3;
/// <summary>
/// Its rigidbody is made non-kinematic for a shot and kinematic again during the rocket reload.
/// </summary>
public GameObject rocket;
//GameObject for Levels Appear on Leveling Completion
public GameObject[] level;
/// <summary>
/// Hidden by the enemy hit handlers; HitStaticEnemyRifle and HitSniperLyingEnemy hide it on every
/// hit, the others only on a kill.
/// </summary>
public GameObject damageGO;

private Vector2 touchDeltaPosition;
//RotationSpeed Movement
public static float rotationSpeed=130;
public object y;
public object x;
//Forward Speed
public float speed=0.8f;
//Power of enemy
public int enemyPower=2;
//Power left in each enemy hit so far
Hashtable enemyPowers = new Hashtable();
//GunBurst for Assault Rifle .5.56
public int playerGunBurst=30;
//GunBurst for Handgun
public int DplayerGunBurst=8;
/// <summary>
/// Rockets per load: CameraJerk spends it and ReloadWeapon resets it to 1, so every rocket shot is
/// followed by a reload.
/// </summary>
public int rlGunBurst=1;
//time variable for assault rifle
public int timeReload;
//time variable for handgun
public int DtimeReload;
//time variable for Assalut Rifle and Handgun
public int DFireTime;
//remaining ammo for ammo in inventory for assalut rifle
public int countReload=90;
/// <summary>
/// Total rockets left; Start sets it to 8. At 0 the launcher round is hidden and the fire button
/// plays the empty sound.
/// </summary>
public int counterRL;
public static int mapActive;
public static int stage=1;
public bool isLog;
public static bool isSnipper=false;
/// <summary>
/// While true, Update returns before any level check, and OnGUI draws the pause dialog instead of
/// the gameplay controls.
/// </summary>
public static bool isPause;
public bool isRL;
public bool isReloadSec;
public bool isReloadDef;
public bool isReloadRL;
public static bool isRocketFire=false;
public bool istexFire=true;
public bool isAdsPause=true;
//its True when 4 zombies awake on killing zombie1
public bool collectionActivation;
//its true when player is dead
public bool isDeathAds = true;
//its true when wall destroying sound is played
public bool isPlayLevelExplosion = true;
public static bool correctWallHit;
//Snipper Gun picture
public Texture snipper;
public GUIText uiText;
/// <summary>
/// Grows by 10 per kill; it is compared with bestScore when the player dies.
/// </summary>
int score;
/// <summary>
/// Loaded from the "bestScore" preference in Start; PlayerPrefs.GetInt returns 0 when the key is
/// absent.
/// </summary>
int bestScore;
//Player Health
public int tankHealth;
//Script for Properties of Weapons
public PlayerProperties SPlayerProperties;
//Weapon Sounds
public AudioClip ReloadSound;
public AudioClip FireSound;
public AudioClip TTFireSound;
public AudioClip EmptyBurstSound;
public AudioClip RLFireSound;
public AudioClip woodSound;
public AudioClip metalSound;
public AudioClip concreteSound;
public AudioClip enemyDie1;
public AudioClip enemyDie2;
public AudioClip buttonClick;
public AudioClip birdsAudio;
public AudioClip crowAudio;
public AudioClip windCrossing;
//Wall Explosion Sound
public AudioClip explosionSound;
public AudioClip playerBreathe;
//Animations
public AnimationClip aniFire;
public AnimationClip aniReload;
public AnimationClip aniGetHit;
public AnimationClip hit1;
public AnimationClip hit2;
//View Variables
float SW;
float SH;
public GUISkin guiSkin;
Texture texPause;
Texture texFire;
Texture texReload;
Texture texSnipper;
Texture texRL;
Texture texSecGun;
Texture texDifGun;
Texture texStand;
Texture texSit;
Texture targetPointer;
Texture texDReload;
Texture clockBG;
Texture clockFG;
Texture texResume;
Texture texRestart;
Texture texMenu;
Texture texBG;
Texture checkpointClear;
Texture texZombie;
Texture texPlayerBlood;
Texture pause;
Texture gameOver;

/// <summary>
/// Captured in Start after loadResources, because clockFG is null until those textures are loaded.
/// </summary>
public float clockFGMaxWidth;
/// <summary>
/// Starts at 100. OnGUI copies playerHealth into it on every pass unless health is exactly 1000.
/// </summary>
public float currentHealth;
//Start Time
object startTime;

/// <summary>
/// Geometry of the health-bar frame, computed once from screen height in Start.
/// </summary>
int btnHealthX;
int btnHealthY;
int btnHealthWidth;
int btnHealthHeight;
/// <summary>
/// Shared raycast result: checkHit writes it and the Hit handlers read it, so they are only
/// meaningful right after checkHit in the same call.
/// </summary>
public RaycastHit hit;

//Camera Position while Moving
public GameObject cameraPos;
public Vector3 cameraVec;
//Selected weapon Variables
public int WEAPON_TT=1;
public int WEAPON_GUN=2;
public int WEAPON_RL=3;
public int SelWeapon=2;
/// <summary>
/// Touch area of the fire button, tested against Input.mousePosition, whose origin is the
/// bottom-left corner, while the icon is drawn in GUI space, whose origin is the top-left.
/// </summary>
Rect rectFire;
//Collection Activation Variables
public int zombieactive1;
/// <summary>
/// One-shot guards for the four stage transitions in Update: each stays 0 until its transition
/// runs, then becomes 1.
/// </summary>
public int zombieactive2;
public int zombieactive3;
public int zombieactive4;
/// <summary>
/// Index into level of the enemy group currently being cleared; it moves from 0 up to 4.
/// </summary>
public int levelActive = 0;
public CharacterController character ;
public FirstPersonControl fpcScript;
public RadarSystem radarScript;
/// <summary>
/// Assigned in Start only when not running in the Windows editor; the game-over menu button calls
/// through jObjectP.
/// </summary>
public static AndroidJavaClass pluginClassP=null;
public static AndroidJavaObject jObjectP=null;
//whether zombie is active or not
bool zombieActive;
public bool isPlayBirdsAudio;
public bool isPlayCrowAudio;
public bool isPlayWindCrossingAudio;
public bool isbreathe;
	
/// <summary>
/// Reads the screen size once, so the HUD layout does not follow later resolution changes. Call
/// order matters here: loadResources must run before clockFG.width is read.
/// </summary>
void Start () {
	SW = Screen.width;
	SH = Screen.height;
	stage = 1;
	isSnipper = false;
	counterRL = 8;
	mapActive = 1;
	correctWallHit = false;
	
	// The ad and Android activity setup is skipped inside the Windows editor.
	if(Application.platform != RuntimePlatform.WindowsEditor){
		Share.InitializeAdmob ();
		Share.DisplayAdmob ();
		pluginClassP = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jObjectP = pluginClassP.GetStatic<AndroidJavaObject>("currentActivity");
	}
	// Each of these methods schedules itself again, so after its first delay the flag is set
	// periodically: birds every 15 seconds, crows every 20, wind every 9.
	Invoke ("ForBirdsAudio", 1);
	Invoke ("ForCrowAudio", 20);
	Invoke ("ForWindCrossingAudio", 9);
	SelWeapon=WEAPON_GUN;
	// At 1280x720 this gives x = 1280 - 170.6 = 1109.4, y = 72 and a square of side 155.5,
	// measured from the bottom-left corner. That covers the fire icon drawn at 0.7·SH from the
	// top.
	rectFire=new Rect(SW-SH*0.237f,  SH-SH*0.9f,SH*0.216f,SH*0.216f);
	//Load Player Prefs Objects
	SPlayerProperties.loadPlayerProperties();
	bestScore = PlayerPrefs.GetInt("bestScore");
	loadResources();
	tankHealth=0;startTime=10f;
	clockFGMaxWidth = clockFG.width;
	currentHealth = 100;
	// At SH = 720: width 239, height 30, x 122, y 46 (each cast truncates).
	btnHealthWidth = (int)(SH*0.332f);
	btnHealthHeight = (int)(SH*0.043f);
	btnHealthX = (int)(SH*0.17f);
	btnHealthY = (int)(SH*0.065f);
	// OnGUI overwrites style 2 on every pass, and DrawPauseDialog overwrites style 0, so only
	// style 1 keeps this value.
	guiSkin.customStyles[0].fontSize=(int)(SH*0.035f);
	guiSkin.customStyles[1].fontSize=(int)(SH*0.055f);
	guiSkin.customStyles[2].fontSize=(int)(SW*0.05f);
}

//Loading Textures,toor bar ,pause Menu etc
public void loadResources() {
		
	// Resources.Load returns null for a missing asset; a missing clockFG or targetPointer then
	// throws when its width is read.
	texPause = (Texture) Resources.Load("texPause", typeof(Texture));
	texFire = (Texture) Resources.Load("texFire", typeof(Texture));
	texReload = (Texture) Resources.Load("texReload", typeof(Texture));
	texSnipper = (Texture) Resources.Load("texSnipper", typeof(Texture));
	texRL = (Texture) Resources.Load("texRL", typeof(Texture));
	texSecGun= (Texture) Resources.Load("texSecGun", typeof(Texture));
	texDifGun = (Texture) Resources.Load("texDifGun", typeof(Texture));
	texStand = (Texture) Resources.Load("texStand", typeof(Texture));
	texSnipper = (Texture) Resources.Load("texSnipper", typeof(Texture));
	texSit = (Texture) Resources.Load("texSit", typeof(Texture));
	targetPointer = (Texture) Resources.Load("targetPointer", typeof(Texture));
	texDReload = (Texture) Resources.Load("texDReload", typeof(Texture));
	clockBG = (Texture) Resources.Load("clockBG", typeof(Texture));
	clockFG = (Texture) Resources.Load("clockFG", typeof(Texture));
	texResume = (Texture) Resources.Load("texResume", typeof(Texture));
	texRestart = (Texture) Resources.Load("texRestart", typeof(Texture));
	texMenu = (Texture) Resources.Load("texMenu", typeof(Texture));
	texBG = (Texture) Resources.Load("texBG", typeof(Texture));
	checkpointClear = (Texture)Resources.Load("texNextLevel", typeof(Texture));
	texZombie = (Texture) Resources.Load("texZombie", typeof(Texture));
	texPlayerBlood = (Texture) Resources.Load("texPlayerBlood", typeof(Texture));
	pause=(Texture) Resources.Load("paused", typeof(Texture));
	gameOver=(Texture) Resources.Load("GameOver", typeof(Texture));
}

void Update () {
		//Checks for Player Health GO
		if (PlayerProperties.playerHealth<500) {isbreathe=true;}
		if (!SPlayerProperties.GunMachine.animation.isPlaying && SelWeapon==WEAPON_GUN) {
			Vector3 characterPos = character.transform.position;
			characterPos.y = character.transform.position.y;
			character.transform.position = characterPos;
		}
		//Checks for Pause Menu
		if (isPause)
		return;
		//Checks for Level Clear
		if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 &&
		level[levelActive].activeSelf==true && collectionActivation==true &&
		zombieactive1==0) {
		// A stage ends when the active group has no CapsuleCollider left. Dead enemies only have
		// their collider disabled, so the count drops once their delayed Destroy runs.
		// collectionActivation must also be set by the 10-second Invoke from OnGUI. Because the
		// flag is cleared here, the later blocks cannot run in the same frame.
		level[1].SetActive(true);
		wall1Effect.SetActive(false);
		Destroy(wall1.gameObject);
		brokenWall1.SetActive(true);
		drums1.SetActive(false);
		stage=2;mapActive=2;
		rlRocket.gameObject.SetActive(true);
		collectionActivation=false;
		levelActive=1;
		print("level 1");
		zombieactive1=1;
	}
	if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 &&
		level[levelActive].activeSelf==true && collectionActivation==true && zombieactive2==0) {
			// Example: group 1 is empty and the delayed flag is on. zombieactive1 is already 1, so
			// only this block matches; it opens wall 2 and moves to group 2.
			wall2Effect.SetActive(false);				
			Destroy(wall2.gameObject);
			brokenWall2.SetActive(true);
			drums2.SetActive(false);
			mapActive=3;stage=3;
			rlRocket.gameObject.SetActive(true);
			print("zombies activated");
			level[2].SetActive(true);
			collectionActivation=false;
			levelActive=2;
			zombieactive2=1;
	}
	if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 &&
		level[levelActive].activeSelf==true && collectionActivation==true && zombieactive3==0) {
		wall3Effect.SetActive(false);
		Destroy(wall3.gameObject);
		brokenWall3.SetActive(true);
		mapActive=4;stage=4;
		drums3.SetActive(false);
		rlRocket.gameObject.SetActive(true);
		level[3].SetActive(true);
		collectionActivation=false;
		levelActive=3;
		zombieactive3=1;
	}
	//Last
	if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 &&
		level[levelActive].activeSelf==true && collectionActivation==true && zombieactive4==0) {
		// The last stage has no wall to break; it only enables group 4 and sets levelActive to 4.
		rlRocket.gameObject.SetActive(true);
		level[4].SetActive(true);
		collectionActivation=false;
		levelActive=4;
		zombieactive4=1;
	}
	// From then on this prints on every frame that is not paused.
	if (levelActive==4)
	print("Game End!");
}


public void OnGUI() {
		//Display GUI Dialog
		GUI.skin=guiSkin;
		// Font sizes follow screen width; at 1280 wide, styles 2 to 5 become 32, 128, 25 and 32.
		guiSkin.customStyles[2].fontSize=Screen.width/40;
		guiSkin.customStyles[3].fontSize=Screen.width/10;
		guiSkin.customStyles[4].fontSize=Screen.width/50;
		guiSkin.customStyles[5].fontSize=Screen.width/40;
		//Display target poiter if game is not failed
		if (PlayerProperties.playerHealth>0 && !isSnipper && !isPause)
		GUI.DrawTexture(new Rect( SW/2-targetPointer.width/3.7f, SH/2-targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2), targetPointer);
		
		//Display Score
		GUI.Label(new Rect (SH*0.03f, SH*0.16f, SH*0.2f, SH*0.2f), "Score : "+score,guiSkin.customStyles[5]);
		// Reads the preference on every pass, so the label updates as soon as a new best is saved
		// at death.
		GUI.Label(new Rect (SH*0.03f, SH*0.21f, SH*0.2f, SH*0.2f), "Best   : "+PlayerPrefs.GetInt("bestScore"),guiSkin.customStyles[5]);
		
		
		//Checks for Level completion 
		if (level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0) {
			//Wall Destruction sound is played
			if (isPlayLevelExplosion && levelActive==0) {
				// isPlayLevelExplosion lets the explosion play only once per 15 seconds, because
				// LevelExplosionTrue reopens it; while the group stays empty, the sound can repeat
				// after each reset.
				if (PlayerPrefs.GetString("SoundOn")=="True")
				PlayAudioClip(explosionSound, brokenWall1.transform.position, 1, 50);
				isPlayLevelExplosion=false;
				Invoke("LevelExplosionTrue", 15);
			}
			//WallDestructionSound is played
			if (isPlayLevelExplosion && levelActive==1) {
				if (PlayerPrefs.GetString("SoundOn")=="True")
				PlayAudioClip(explosionSound, brokenWall2.transform.position, 1, 50);
				isPlayLevelExplosion=false;
				Invoke("LevelExplosionTrue", 15);
			}
			//WallDestructionSound is played
			if (isPlayLevelExplosion && levelActive==2) {
				if (PlayerPrefs.GetString("SoundOn")=="True")
				PlayAudioClip(explosionSound, brokenWall3.transform.position, 1, 50);
				isPlayLevelExplosion=false;
				Invoke("LevelExplosionTrue", 15);
			}
			//Zombie collection acivates with delay
			if (!zombieActive) {
				// zombieActive keeps this from being scheduled on every GUI pass;
				// ActivateNextZombiesCollection clears it and sets collectionActivation, which
				// Update then consumes.
				Invoke("ActivateNextZombiesCollection", 10);
				zombieActive=true;
			}
			// The smoke effect for the wall that the cleared group leads to is shown until Update
			// destroys that wall.
			if (levelActive==0)
			wall1Effect.SetActive(true);
			if (levelActive==1)
			wall2Effect.SetActive(true);
			if (levelActive==2)
			wall3Effect.SetActive(true);
			//DisplayGUI
			GUI.DrawTexture(new Rect (SH*0.55f, SH*0.05f, SH*0.6f, SH*0.15f), checkpointClear);
		}
		//When Player health is Zero
		if (PlayerProperties.playerHealth <= 0) {
			// While health is zero or less, this runs on every pass and keeps movement, radar and
			// touch controls off.
			fpcScript.enabled=false;
			radarScript.enabled=false;
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
			touchPad.SetActive(false);
			//Fill the delegate for Ads Module 
			if (isDeathAds)
				isDeathAds=false;
			// bestScore is updated here as well, so the save happens only once per new record.
			if (score > bestScore) {
				bestScore=score;
				PlayerPrefs.SetInt("bestScore", bestScore);
				PlayerPrefs.Save();
			}
			GUI.DrawTexture (new Rect (0, 0, SW, SH), texBG);
			GUI.DrawTexture(new Rect (SH*0.525f, SH*0.15f, SH*0.65f, SH*0.2f), gameOver);
			//restart button
			if (GUI.Button (new Rect (SW*0.26f, SH*0.45f, SH*0.3f, SH*0.1f),"",guiSkin.customStyles[1])) {
				if (PlayerPrefs.GetString("SoundOn")=="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
				// Build index 2 is loaded for restart; the main-menu button below loads index 1.
				StartCoroutine (Load());
				isPause = false;
				Application.LoadLevel (2);
			}
			//Main Menu
			if (GUI.Button (new Rect (SW*0.56f, SH*0.45f, SH*0.3f, SH*0.1f),"",guiSkin.customStyles[2])) {
				if (PlayerPrefs.GetString("SoundOn")=="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
				StartCoroutine (Load());
				Application.LoadLevel (1);
				jObjectP.Call("hideInMobi");
			}
		}//Health Pack,Clock like Health Bar
		// Exactly 1000 uses currentHealth on a 100 scale; anything else uses playerHealth on a
		// 1000 scale. With width 239, full health draws 100/100·239/1.23 ≈ 194.3, and 500 draws ≈
		// 97.2. The pickup value 999.9999 takes the second branch, which also gives ≈ 194.3.
		float healthBarWidth;
		if (PlayerProperties.playerHealth==1000)
			healthBarWidth = ((currentHealth/100*btnHealthWidth)/1.23f);
		else
		{
		currentHealth=PlayerProperties.playerHealth;
		healthBarWidth = ((currentHealth/1000*btnHealthWidth)/1.23f);
		}		
		// The height is btnHealthHeight·(-0.6), for example -18 when the height is 30. The bar is
		// drawn before the frame, so the frame texture lies on top of it.
		GUI.DrawTexture(new Rect(SH*0.21f,  (btnHealthY+btnHealthY*0.55f), healthBarWidth,btnHealthHeight-btnHealthHeight*1.6f), clockFG);
		GUI.DrawTexture (new Rect (btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);

		
	// When SniperEnemyAI.enemiesStop is set, the joystick is hidden and the gameplay GUI below is
	// skipped.
	if (SniperEnemyAI.enemiesStop)
		{
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
		}
	// While the player is alive, exactly one of the gameplay HUD or the pause dialog is drawn.
	if (!isPause && PlayerProperties.playerHealth >0 && !SniperEnemyAI.enemiesStop)
		DrawGamePlayGUI();
	if (isPause && PlayerProperties.playerHealth >0)
		DrawPauseDialog();
	}

public void DrawPauseDialog() {
	// The pause dialog keeps movement and radar disabled on every pass; DrawGamePlayGUI turns them
	// back on after resume.
	fpcScript.enabled=false;
	radarScript.enabled=false;
	
	//Displaying Pause Menu
		JoystickBG.SetActive(false);
		JoystickGameObj.SetActive(false);
		touchPad.SetActive(false);
		guiSkin.horizontalSlider.fixedWidth=btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight=btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth=btnHealthWidth*0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight=btnHealthHeight;
		GUI.DrawTexture (new Rect (0, 0, SW, SH), texBG);
		// Overrides the size that Start gave style 0.
		guiSkin.customStyles[0].fontSize=	Screen.width/10;
		//Pause image is shown on top of Background image
		GUI.DrawTexture (new Rect (SH*0.525f, SH*0.15f, SH*0.65f, SH*0.2f), pause);
		//resume Button
		if (GUI.Button (new Rect (SW*0.16f, SH*0.45f, SH*0.3f, SH*0.1f),"",guiSkin.customStyles[0])) 
		{
			// Restores the volume that the pause button set to 0. Clearing isPause lets
			// DrawGamePlayGUI run again on the next pass.
			AudioListener.volume=1;
			if (PlayerPrefs.GetString("SoundOn")=="True")
			GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
			Share.DisplayAdmob();
			isPause = false;
			//Ads variables
			isAdsPause=true;
		}
		//restart button
		if (GUI.Button (new Rect (SW*0.41f, SH*0.45f, SH*0.3f, SH*0.1f),"",guiSkin.customStyles[1])) 
		{
			AudioListener.volume=1;
			if (PlayerPrefs.GetString("SoundOn")=="True")
			GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
			Share.HideAllAds();
			StartCoroutine (Load());
			isPause = false;
			Application.LoadLevel (2);
			//Ads variables
			isAdsPause=true;
		}
		//MainMenu Button
		if (GUI.Button (new Rect (SW*0.66f, SH*0.45f, SH*0.3f, SH*0.1f),"",guiSkin.customStyles[2])) 
		{
			AudioListener.volume=1;
			if (PlayerPrefs.GetString("SoundOn")=="True")
			GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
			StartCoroutine (Load());
			isPause = false;
			Application.LoadLevel (1);
			isAdsPause=true;
		}
}

public void DrawGamePlayGUI() {
	//Display Sniper Scope
	if (isSnipper) {
		if (SelWeapon == WEAPON_GUN) {
			// The scope zooms the camera on this object only with the rifle. The rocket launcher
			// keeps the plain crosshair, and leaving scope mode sets the view back to 40.
			camera.fieldOfView = 10;
			//Pressing Sniper Button
			GUI.DrawTexture(new Rect(0, 0, SW, SH), snipper, ScaleMode.StretchToFill);
		} else  //RL Crosshair
			GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width / 3.7f, SH / 2 - targetPointer.height / 3.4f, targetPointer.width / 2, targetPointer.height / 2), targetPointer);
	} else
		camera.fieldOfView = 40;

	//Snipper GUI Button
	if (GUI.Button(new Rect(SW -SH*0.146f, SH*0.401f, SH*0.128f, SH*0.128f), texSnipper,guiSkin.customStyles[5])) {
		// The scope can only be toggled outside the rifle's reload window, which ReloadWeapon sets
		// to 4 seconds after its call.
		if (Time.time > timeReload)
			isSnipper = !isSnipper;
	}
	// Re-enables the controls that the pause dialog and the death screen disable.
	fpcScript.enabled=true;
	radarScript.enabled=true;
	
	//Displaying gameplay Crosshair
	JoystickBG.SetActive(true);
	JoystickGameObj.SetActive(true);
	touchPad.SetActive(true);
	//Tommy gun selection button
	if (GUI.Button(new Rect(SH*0.03f, SH*0.27f, SH*0.23f, SH*0.116f), texDifGun,guiSkin.customStyles[5]))
	{
		SelWeapon = WEAPON_TT;
		// The handgun drops the scope, as the rocket launcher does; the rifle button keeps the
		// current scope state.
		isSnipper = false;
		changeWeapon();
	}
	//Assault Rifle button
	if (GUI.Button(new Rect(SH*0.03f, SH*0.575f, SH*0.23f, SH*0.116f), texSecGun,guiSkin.customStyles[5])) {
		SelWeapon = WEAPON_GUN;
		changeWeapon();
	}
	//RocketGun Button
	if (GUI.Button(new Rect(SH*0.03f, SH*0.42f, SH*0.23f, SH*0.116f), texRL,guiSkin.customStyles[5])) {
		SelWeapon = WEAPON_RL;
		changeWeapon();isSnipper=false;
	}
	//Left Inventory Amount labels
	GUI.Label(new Rect (SH*0.15f, SH*0.34f, SH*0.25f, SH*0.25f), DplayerGunBurst +" / ∞",guiSkin.customStyles[4]);
	// The rocket label always shows 8 as its capacity, matching the count set in Start.
	GUI.Label(new Rect (SH*0.15f, SH*0.48f, SH*0.25f, SH*0.25f), counterRL +" / 8",guiSkin.customStyles[4]);
	GUI.Label(new Rect (SH*0.13f, SH*0.645f, SH*0.25f, SH*0.25f), playerGunBurst +" / "+countReload,guiSkin.customStyles[4]);
	
	// Checking wall Hit From Player
	//Boolean variable istexFire for displaying fire Press animation
	if ((rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0)) || Input.GetKey(KeyCode.F) ) {
		// istexFire marks a press so that the enlarged fire icon is drawn below.
		istexFire=false;
		//Checking Damage sound And Fire Texture Shaking
		if (SelWeapon==WEAPON_TT && DtimeReload>=0 && DplayerGunBurst > 0 && !SPlayerProperties.GunTT.animation.isPlaying) {
				// Only the final value counts: layer 2 is Unity's built-in Ignore Raycast layer,
				// so checkHit's ray passes through the player's own collider. The handgun branch
				// of CameraJerk sets the layer back to Default.
				gameObject.layer=1;
				gameObject.layer = 2;
				StartCoroutine (CameraJerk());
		}
		//Checking Damage sound And Fire Texture Shaking
		if (SelWeapon==WEAPON_GUN && Time.time > timeReload && countReload >= 0 && playerGunBurst > 0 && !SPlayerProperties.GunMachine.animation.isPlaying) {
				// The rifle's rate of fire is limited by its animation: while GunMachine plays any
				// clip, including Fire or Reload, no new shot starts.
				gameObject.layer=1;
				gameObject.layer = 2;
				StartCoroutine (CameraJerk());
		}
		//Checking Damage sound And Fire Texture Shaking
		if (SelWeapon==WEAPON_RL && counterRL<=0 && Time.time > DFireTime) {
			// The int cast truncates: at Time.time 12.7 the value becomes 13, so the next empty
			// click can come 0.3 seconds later.
			DFireTime=(int)(Time.time+1);
			if (PlayerPrefs.GetString("SoundOn")=="True")
			AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
		} else { if (SelWeapon==WEAPON_RL  && Time.time > DFireTime) {
				// With rockets left, the same one-second gate spaces out the shots.
				DFireTime=(int)(Time.time+1);
				StartCoroutine (CameraJerk());
			}
		}
		//Button Pressed
		if (!istexFire) {
			istexFire=true;
			print("FIre ho raha hai");
			// The pressed icon is drawn 20 pixels larger and shifted 5 pixels up and left.
			GUI.DrawTexture(new Rect(SW - SH * 0.237f-5f, SH * 0.7f-5, SH * 0.236f, SH * 0.236f), texFire);
			
			} else
			GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
			//FireGo
	}else
		istexFire=true;
		
	//Button not pressed
	if (!istexFire) {
		istexFire=true;
		GUI.DrawTexture(new Rect(SW - SH * 0.237f-5f, SH * 0.7f-5, SH * 0.236f, SH * 0.236f), texFire);
	
		} else
		GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
		
		//Pause GO
	if (PlayerProperties.playerHealth > 0)
	if (GUI.Button(new Rect(SW *0.02f, SH *0.04f, SH * 0.108f, SH * 0.108f), texPause, guiSkin.customStyles[5]) || Input.GetKeyDown (KeyCode.Escape)) {
		if (PlayerPrefs.GetString("SoundOn")=="True")
			GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
		isPause = true;
		AudioListener.volume=0;
		//Ads Variable
		if (isAdsPause)
			isAdsPause=false;
		}
}

//UseGun Firing functions
public IEnumerator CameraJerk() {
		// This coroutine only yields in the rocket branch, so the rifle and handgun shots,
		// including checkHit, finish inside StartCoroutine.
		if (SelWeapon == WEAPON_GUN) {
		SPlayerProperties.GunMachine.animation.Play("Fire");
			if (PlayerPrefs.GetString("SoundOn") == "True")
		    AudioSource.PlayClipAtPoint(FireSound, transform.position);
		if (playerGunBurst > 0) {
		// Recoil: after the raycast, the character is lifted by 0.05 units per rifle round.
		playerGunBurst--;
		checkHit ();
		Vector3 characterPos = character.transform.position;
		characterPos.y = transform.position.y+0.05f;
		character.transform.position = characterPos;
		}
		// Example: a 30-round magazine with 90 in reserve. Reloads leave 60, 30 and then 0 in
		// reserve, for 120 rounds in all. With the reserve at 0 no reload happens, and the empty
		// magazine blocks the fire guard.
		if (Time.time > timeReload && playerGunBurst <= 0 && countReload > 0)
				ReloadWeapon ();
	}
	//Tommy Gun Firing Code
	if (SelWeapon == WEAPON_TT) {
		// The handgun has no reserve: an empty magazine reloads to 8 at once, and the TTReload
		// animation blocks the next shot through the isPlaying check.
		DFireTime = (int)(Time.time + 0.5f);
		if (DplayerGunBurst > 0) {
			SPlayerProperties.GunTT.animation.Play("TTFire");
			if (PlayerPrefs.GetString("SoundOn")=="True")
			AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
			checkHit ();
			Vector3 characterPos = character.transform.position;
			characterPos.y = transform.position.y;
			character.transform.position = characterPos;
			DplayerGunBurst--;
			if (DplayerGunBurst <= 0)
				ReloadWeapon ();
			}
		gameObject.layer=2;
		// Returns the player from layer 2, set before firing, to Default once the handgun shot is
		// done.
		gameObject.layer = LayerMask.NameToLayer("Default");
		}
	//Rocket gun Firing Code
	if (SelWeapon == WEAPON_RL) {
		rocket.rigidbody.isKinematic=false;
		counterRL--;
		prefebRLPartical.gameObject.SetActive(true);
		prefebRL = (GameObject)Instantiate (rlRocket, rlRocket.transform.position, rlRocket.transform.rotation);
		// The force is given in the player's local space and turned into world space, so the
		// rocket flies mostly forward, with a slight sideways and upward tilt.
		prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(-75,75, 5000)));
		Vector3 characterPos = character.transform.position;
		characterPos.y = transform.position.y+0.035f;
		character.transform.position = characterPos;
		if (rlGunBurst > 0) {
			// The rocket clone is only visual; the hit is judged at once by the same centre-screen
			// raycast.
			checkHit ();
			print("true");
			rlGunBurst--;
			}
		if (rlGunBurst <= 0) {
			rlRocket.gameObject.SetActive(false);
			ReloadWeapon ();
			rocket.rigidbody.isKinematic=true;
			// The launcher round stays hidden for one second as a reload delay. When counterRL has
			// reached 0, the check below runs after this wait and hides it again.
			yield return new WaitForSeconds (1);
			rlRocket.gameObject.SetActive(true);
			}
		if (counterRL==0)
			rlRocket.gameObject.SetActive(false);
	}
}

//For different Gun Glow
public void changeWeapon() {
	// All three weapon models are switched off first, so only the selected one is left active;
	// only a handgun choice is saved to "SelectedGun".
	SPlayerProperties.GunTT.SetActive(false);
	SPlayerProperties.GunMachine.SetActive(false);
	SPlayerProperties.RL.SetActive(false);isRL=false;
	if (SelWeapon == WEAPON_RL) {
		isRL=true;
		SPlayerProperties.RL.SetActive(true);
	}
	if (SelWeapon == WEAPON_TT) {
		PlayerPrefs.SetInt("SelectedGun", WEAPON_TT);
		PlayerPrefs.Save();
		SPlayerProperties.GunTT.SetActive(true);
	}
	if (SelWeapon == WEAPON_GUN)
		SPlayerProperties.GunMachine.SetActive(true);
}

public void ReloadWeapon() {
    if (SelWeapon == WEAPON_GUN) {
		if (PlayerPrefs.GetString("SoundOn")=="True")
			AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
		SPlayerProperties.GunMachine.animation.Play("Reload");
		timeReload=(int)(Time.time + 4);
		isReloadSec=true;
		countReload-=30;
		playerGunBurst=30;
	}
	if (SelWeapon == WEAPON_TT)
	{
		SPlayerProperties.GunTT.animation.Play("TTReload");
		DplayerGunBurst = 8;
		}
	if (SelWeapon == WEAPON_RL) {
		prefebRLPartical.gameObject.SetActive(false);
		rlGunBurst=1;
	}
}
//Ray cast for Checking Damage on Hit
public void checkHit() {
	// The ray goes through the centre of Camera.main's viewport. If nothing is hit, the method
	// returns and enemyPowers is left unchanged.
	Ray bulletRay = Camera.main.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
	if (!Physics.Raycast (bulletRay, out hit))
		return;
		
		//Enemy Hit by TT or Assault Rifle
	if (SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN) {
			Debug.DrawLine(transform.position, hit.point, Color.red);
			print (hit.collider.tag);
		// Hits left are kept per collider, starting at 2. First hit: 2 becomes 1 and is stored.
		// Second hit: 1 becomes 0, the enemy dies, the handler resets the value to 2 and 2 is
		// stored. Non-enemy tags just store the current value.
		enemyPower = enemyPowers.ContainsKey(hit.collider) ? (int)enemyPowers[hit.collider] : 2;
		switch (hit.collider.tag) {
					case "StaticEnemyRifle":
						HitStaticEnemyRifle ();
						break;
					case "StaticEnemyGun":
						HitStaticEnemyGun ();
						break;
					case "PatrolEnemy":
						// Patrol enemies share the rifle enemy's death handling and animations.
						HitStaticEnemyRifle ();
						break;
					case "SniperLyingEnemy":
						HitSniperLyingEnemy ();
						break;
					case "SniperEnemy":
						HitSniperEnemy ();
						break;
					case "Metal": {
						GameObject prefab = (GameObject)Instantiate (metalEffect, hit.point, transform.rotation);
						Destroy (prefab, 1);
						AudioSource.PlayClipAtPoint(metalSound, transform.position);
						break;
					}
					case "TankBody": {
						GameObject prefab = (GameObject)Instantiate (metalEffect, hit.point, transform.rotation);
						Destroy (prefab, 1);
						AudioSource.PlayClipAtPoint(metalSound, transform.position);
						break;
					}
					case "Concrete": {
						GameObject prefab = (GameObject)Instantiate (concreteEffect, hit.point, transform.rotation);
						Destroy (prefab, 0.7f);
						AudioSource.PlayClipAtPoint(concreteSound, transform.position);
						break;
					}
					case "Building": {
						GameObject prefab = (GameObject)Instantiate (concreteEffect, hit.point, transform.rotation);
						Destroy (prefab, 0.7f);
						AudioSource.PlayClipAtPoint(concreteSound, transform.position);
						break;
					}
					case "Dirt": {
						GameObject prefab = (GameObject)Instantiate (dirtEffect, hit.point, transform.rotation);
						Destroy (prefab, 1);
						break;
					}
					case "Health":
						// Sets health just below 1000, so OnGUI takes its playerHealth/1000
						// branch, and hides the pickup so it can't be collected again.
						PlayerProperties.playerHealth = 999.9999f;
						hit.collider.gameObject.SetActive(false);
						break;

				}
		enemyPowers[hit.collider] = enemyPower;
	
	}
			//RL Hit
		if (SelWeapon == WEAPON_RL) {
            Debug.DrawLine(transform.position, hit.point, Color.red);
            // The wall and building tags do nothing for rockets; only TankBody is affected.
            switch (hit.collider.tag)
            {
                case "wall1":
                    break;
                case "wall2":
                    break;
                case "wall3":
                    break;
                case "TankBody":
                    {
                        // The tank body is destroyed 10 seconds after the rocket hit.
                        Destroy(hit.collider.gameObject, 10);
                        HitTank();
                        break;
                    }
                case "Building":
                    {
                        break;
                    }
            }
        }
	}
//Checkpoints Clearing
public void CheckpointClear() {
	}
//when enemy is hit by Tommy gun or Rifle
public void HitStaticEnemyRifle() {
	damageGO.SetActive(false);
	// The blood effect is removed after half a second.
	GameObject prefab = (GameObject)Instantiate (bloodEffect, hit.point, transform.rotation);
	Destroy (prefab, 0.5f);
	enemyPower--;
	if (enemyPower == 0) {
		// Disabling the collider stops further raycast hits on the dying enemy; the level count
		// only falls when the Destroy below runs.
		hit.collider.enabled=false;
		score+=10;
		// The int overload of Random.Range excludes its maximum, so nextDie is 0 or 1, and each
		// death animation is chosen half the time.
		int nextDie=Random.Range (0, 2);
		if (nextDie == 1) {
			PlayAudioClip (enemyDie1, hit.point, 1, 15);
			// The death clip is moved to a higher animation layer so it overrides the enemy's
			// other clips. Its rigidbody is frozen, and the object is destroyed after 2.3 or 3.55
			// seconds.
			hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
			hit.collider.animation["Daying_on_back"].speed = 0.5f;
			hit.collider.gameObject.animation.Play("Daying_on_back");
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			Destroy (hit.collider.gameObject, 2.3f);
		} else {
			PlayAudioClip (enemyDie2, hit.point, 1, 25);
			hit.collider.gameObject.animation["Daying_on_belt"].layer = 4;
			hit.collider.animation["Daying_on_belt"].speed = 0.4f;
			hit.collider.gameObject.animation.Play("Daying_on_belt");
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			Destroy (hit.collider.gameObject, 3.55f);
		}
		enemyPower=2;
		}
	}

public void HitStaticEnemyGun() {
		GameObject prefab = (GameObject)Instantiate (bloodEffect, hit.point, transform.rotation);
		Destroy (prefab, 0.5f);
		enemyPower--;
		//Enemy Death code
		if (enemyPower == 0) {
			hit.collider.enabled=false;
			// Besides the positional die sound, this handler also plays enemyDie1 through this
			// object's own AudioSource.
			GetComponent<AudioSource>().PlayOneShot(enemyDie1,2);
			score+=10;
			int nextDie=Random.Range (0, 2);
			if (nextDie == 1) {
				PlayAudioClip (enemyDie1, hit.point, 1, 15);
				hit.collider.gameObject.animation["MG_Die_on_back"].layer = 3;
				hit.collider.animation["MG_Die_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("MG_Die_on_back");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy (hit.collider.gameObject, 2.3f);
			} else {
				PlayAudioClip (enemyDie2, hit.point, 1, 25);
				hit.collider.gameObject.animation["MG_Die_on_belt"].layer = 4;
				hit.collider.animation["MG_Die_on_belt"].speed = 0.8f;
				hit.collider.gameObject.animation.Play("MG_Die_on_belt");
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				Destroy (hit.collider.gameObject, 3.55f);
			}
			damageGO.SetActive(false);
			enemyPower = 2;
		}
	}
public void HitSniperLyingEnemy() {
		damageGO.SetActive(false);
		GameObject prefab = (GameObject)Instantiate (bloodEffect, hit.point, transform.rotation);
		Destroy (prefab, 0.5f);
		enemyPower--;
		// sniper enemy code
		if (enemyPower == 0) {
			hit.collider.enabled=false;
			GetComponent<AudioSource>().PlayOneShot(enemyDie1,2);
			score+=10;
			PlayAudioClip (enemyDie1, hit.point, 1, 15);
			hit.collider.gameObject.animation["Daying_lying"].layer = 3;
			// The lying death is played at a fifth of normal speed, and the enemy is removed after
			// 2 seconds.
			hit.collider.animation["Daying_lying"].speed = 0.2f;
			hit.collider.gameObject.animation.Play("Daying_lying");
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			Destroy (hit.collider.gameObject, 2);
			enemyPower = 2;
		}
	}
public void HitSniperEnemy() {
			GameObject prefab = (GameObject)Instantiate (bloodEffect, hit.point, transform.rotation);
			Destroy (prefab, 0.5f);
			enemyPower--;
			// sniper enemy code
			if (enemyPower == 0) {
				hit.collider.enabled=false;
				GetComponent<AudioSource>().PlayOneShot(enemyDie1,2);
				score+=10;
				PlayAudioClip (enemyDie2, hit.point, 1, 15);
				// Destroy takes effect at the end of the frame, so the enemy's rotation can still
				// be read below to place the ragdoll.
				Destroy (hit.collider.gameObject);
				GameObject enemyRegdoll = (GameObject)Instantiate (enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation);
				Destroy (enemyRegdoll, 5);
				damageGO.SetActive(false);
				enemyPower = 2;
			}
		}

public void HitTank() {
}
//Smoke or fire instantiate
public void BuildingFire() {
			// Reads the shared hit field, so it depends on a raycast from checkHit having hit
			// something before the call.
			Instantiate (prefabBuildingSmoke, hit.collider.transform.position, hit.collider.transform.rotation);
			Instantiate (prefabBuildingFire, hit.collider.transform.position, hit.collider.transform.rotation);
		}
//Collection true for Next Zombie Level
public void ActivateNextZombiesCollection() {
		// Called 10 seconds after OnGUI schedules it. It lets Update's stage check run and allows
		// the next delay to be scheduled.
		collectionActivation=true;
		zombieActive=false;
	}
//Birds audio plays
public void ForBirdsAudio() {
		isPlayBirdsAudio=true;
		// Schedules itself again, so the birds flag is set every 15 seconds for the life of the
		// component.
		Invoke ("ForBirdsAudio", 15);
	}
//Crown Audio plays with 20 secs delay
public void ForCrowAudio() {
		isPlayCrowAudio = true;
		Invoke("ForCrowAudio", 20);
	}
//Wind Crossing Audio Plays
public void ForWindCrossingAudio() {
		isPlayWindCrossingAudio = true;
		Invoke("ForWindCrossingAudio", 9);
	}
//Sets Player health to zero
public void GameEndWrongly() {
		// With health at 0, OnGUI's death branch takes over on its next pass.
		PlayerProperties.playerHealth = 0;
	}
//delegate variable 
public void LevelExplosionTrue() {
		// Invoked 15 seconds after an explosion sound, to reopen that sound's gate in OnGUI.
		isPlayLevelExplosion = true;
	}
//Audio Play
	public AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance) {
		// A temporary object carries a 3D AudioSource at the given position, with minDistance as
		// the range of full volume. It is destroyed after the clip's length, so the returned
		// source is only valid until then. The clip is also played once through this object's own
		// AudioSource at double volume scale.
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource));
		source.clip = clip;
		source.volume = volume;
		source.minDistance = distance;
		source.Play();
		GetComponent<AudioSource>().PlayOneShot(clip,2);
		Destroy(go, clip.length);
		return source;
	}
//When Next Scene and Main Menuloads then white dots or text is displayed
IEnumerator Load() {
		// Shows Handheld's large activity indicator; the callers start this just before
		// Application.LoadLevel.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);   
		}
	public void Main () {}
	}
