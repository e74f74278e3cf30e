// The levels that the engine's scene files would hold, built in code, each object wired as the
// inspector would. The player looks along +z; what can be shot lies on that line, nearest first, its
// collider wide enough that the line still meets it as each rifle shot lifts the player by 0.05.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static bool menu22;

    /// <summary>
    /// Engine.Load calls this after emptying the scene, so each level starts with no objects: 0 is
    /// the splash, 1 the menu, 2 the game.
    /// </summary>
    public static void Build(int level)
    {
        if (level == 0)
            Obj("Splash", 0, 0, 0).AddComponent<Splash>().splashTexture = Tex("splash");
        if (level == 1)
            MainMenu();
        if (level == 2)
            Game();
        // Printed for any level number, even one that builds nothing.
        Console.WriteLine("level " + level + " loaded");
    }

    private static void MainMenu()
    {
        GameObject o = Obj("Menu", 0, 0, 0);
        o.AddComponent<Rigidbody>();
        o.AddComponent<AudioSource>();
        if (menu22)
        {
            Menu22 m = o.AddComponent<Menu22>();
            m.BG = Tex("BG");
            m.mySkin = Skin("button", "play", "moreGames");
            m.buttonClick = new AudioClip("buttonClick", 0.3f);
        }
        else
        {
            Menu m = o.AddComponent<Menu>();
            m.musicOnText = Tex("music-on");
            m.musicOffText = Tex("music-off");
            m.texSoundOn = Tex("Sound-on");
            m.texSoundOff = Tex("Sound-off");
            m.texQuit = Tex("texQuit");
            m.BG = Tex("BG");
            m.soundPop = Tex("pop up");
            m.closebuttondialog = Tex("close");
            m.mySkin = Skin("button", "play", "style2", "style3", "moreGames");
            m.buttonClick = new AudioClip("buttonClick", 0.3f);
        }
        Obj("BackgroundSound", 0, 0, 0).AddComponent<BackgroundSound>().musicOff = Obj("MusicOff", 0, 0, 0);
    }

    private static void Game()
    {
        GameObject player = Obj("Player", 0, 1, 0);
        player.tag = "MainCamera";
        player.AddComponent<Camera>();
        player.AddComponent<AudioSource>();
        PlayerFire f = player.AddComponent<PlayerFire>();
        // Finds a CharacterController only if adding a component above brought one in through
        // RequireComponent; otherwise the field is null.
        f.character = player.GetComponent<CharacterController>();
        f.fpcScript = player.AddComponent<FirstPersonControl>();
        f.radarScript = Obj("Radar", 0, 0, 0).AddComponent<RadarSystem>();
        PlayerProperties p = player.AddComponent<PlayerProperties>();
        f.SPlayerProperties = p;
        // Chained Anim calls put Fire (0.01 s) and Reload (2 s) on one Animation. Obj sets the
        // world position after parenting, so under the player at (0, 1, 0) the gun keeps world
        // (0.3, 0.8, 0.5) and local (0.3, -0.2, 0.5).
        p.GunMachine = Anim(Anim(Obj("GunMachine", 0.3f, 0.8f, 0.5f, player), "Fire", 0.01f), "Reload", 2);
        p.GunTT = Anim(Anim(Obj("GunTT", 0.3f, 0.8f, 0.5f, player), "TTFire", 0.01f), "TTReload", 1);
        p.RL = Obj("RL", 0.3f, 0.8f, 0.5f, player);
        p.RL.AddComponent<Animation>();
        // Only the machine gun is active at the start. The TT gun and RL are hidden, and so are
        // the rockets and particle under RL, since activeInHierarchy follows the parent.
        p.GunTT.SetActive(false);
        p.RL.SetActive(false);
        f.rlRocket = Obj("rlRocket", 0.3f, 0.8f, 1, p.RL);
        f.rlRocket.AddComponent<Rigidbody>();
        f.rocket = Obj("rocket", 0.3f, 0.8f, 1, p.RL);
        // rocket is kinematic and rlRocket is not; both start hidden under RL.
        f.rocket.AddComponent<Rigidbody>().isKinematic = true;
        f.prefebRLPartical = Inactive(Obj("RLParticle", 0.3f, 0.8f, 1.2f, p.RL));
        // Every public AudioClip field of PlayerFire gets a 0.5 s clip named after the field, so
        // each sound it plays prints that field's name.
        foreach (FieldInfo clip in typeof(PlayerFire).GetFields())
            if (clip.FieldType == typeof(AudioClip))
                clip.SetValue(f, new AudioClip(clip.Name, 0.5f));
        f.snipper = Tex("snipper");
        f.guiSkin = Skin("resume", "restart", "mainMenu", "title", "ammo", "hud");
        f.JoystickBG = Obj("JoystickBG", 0, 0, 0);
        f.JoystickGameObj = Obj("Joystick", 0, 0, 0);
        f.touchPad = Obj("TouchPad", 0, 0, 0);
        f.damageGO = Obj("Damage", 0, 0, 0);
        // Prefab takes these out of Engine.objects, so they get no Start or Update and Find misses
        // them; only their Instantiate clones join the scene.
        f.metalEffect = Engine.Prefab(Obj("MetalEffect", 0, 0, 0));
        f.concreteEffect = Engine.Prefab(Obj("ConcreteEffect", 0, 0, 0));
        f.dirtEffect = Engine.Prefab(Obj("DirtEffect", 0, 0, 0));
        f.bloodEffect = Engine.Prefab(Obj("Blood", 0, 0, 0));
        f.enemyRegdollPrefab = Engine.Prefab(Obj("EnemyRagdoll", 0, 0, 0));
        f.level = new GameObject[5];
        for (int i = 0; i < 5; i++)
            f.level[i] = Obj("Level" + i, 0, 0, 0);
        string[] kinds = { "StaticEnemyRifle", "StaticEnemyGun", "PatrolEnemy", "SniperLyingEnemy", "SniperEnemy" };
        // Level0 holds one enemy of each of the five kinds, at z = 5 to 9.
        for (int i = 0; i < 5; i++)
            Enemy(kinds[i], 5 + i, f.level[0]);
        // Levels 1 to 4 each get one enemy of kind i - 1 at z = 10 + i and start inactive; for
        // example, Level1 gets a StaticEnemyRifle at z = 11.
        for (int i = 1; i < 5; i++)
        {
            Enemy(kinds[i - 1], 10 + i, f.level[i]);
            f.level[i].SetActive(false);
        }
        // Walls and drums sit at x = -4 and -3, off the line of fire. The broken walls and effects
        // start inactive at the same z as each wall.
        f.wall1 = Obj("Wall1", -4, 1, 10);
        f.wall2 = Obj("Wall2", -4, 1, 11);
        f.wall3 = Obj("Wall3", -4, 1, 12);
        f.brokenWall1 = Inactive(Obj("BrokenWall1", -4, 0, 10));
        f.brokenWall2 = Inactive(Obj("BrokenWall2", -4, 0, 11));
        f.brokenWall3 = Inactive(Obj("BrokenWall3", -4, 0, 12));
        f.wall1Effect = Inactive(Obj("Wall1Effect", -4, 2, 10));
        f.wall2Effect = Inactive(Obj("Wall2Effect", -4, 2, 11));
        f.wall3Effect = Inactive(Obj("Wall3Effect", -4, 2, 12));
        f.drums1 = Obj("Drums1", -3, 0, 10);
        f.drums2 = Obj("Drums2", -3, 0, 11);
        f.drums3 = Obj("Drums3", -3, 0, 12);
        // The spawner's enemy is built without a level, so it is named "enemy", and is made a
        // prefab. Enemy_Origin_pt1 is created in the same build, before any frame, so
        // EnemySpawner.Start, which runs in the first frame, finds it; clones appear at (0, 2,
        // 16).
        Obj("Spawner", 0, 0, 16).AddComponent<EnemySpawner>().enemy1 = Engine.Prefab(Enemy("StaticEnemyRifle", 0, null));
        Obj("Enemy_Origin_pt1", 0, 2, 16);
        // Health lies on the line at z = 18 and Metal behind it at z = 20; the other targets are 5
        // to 14 to the side in x.
        Target("Health", 0, 18);
        Target("Metal", 0, 20);
        Target("Concrete", 5, 20);
        Target("Dirt", 8, 20);
        Target("Building", 11, 20);
        Target("TankBody", 14, 20);
        OtherScripts();
    }

    // The helicopters, a bird, a cannon bullet and a moving camera, away from the line of fire.
    private static void OtherScripts()
    {
        GameObject heli = Obj("Helicopter", 30, 25, 50);
        HeliAI h = heli.AddComponent<HeliAI>();
        h.helitarget = Obj("HeliTarget", 40, 15, 50);
        h.verticalDistance = 5;
        // Both fields point at the same object, helitarget.
        h.target = h.helitarget.transform;
        h.rope = Obj("Rope", 30, 25, 50, heli);
        h.maxMovementSpeed = 5;
        HeliAIReturn r = Obj("ReturnHelicopter", 60, 10, 50).AddComponent<HeliAIReturn>();
        r.target = Obj("ReturnTarget", 60, 10, 0).transform;
        r.verticalDistance = 10;
        r.maxMovementSpeed = 5;
        // Made a child of the return helicopter, at the same world position.
        r.heliChild = Obj("ReturnHeliChild", 60, 10, 50, r.gameObject);
        // Bird state lengths: flying 100 s, landing 5.03 s, takeOff 4.967 s.
        GameObject bird = Anim(Anim(Anim(Obj("Bird", -60, 25, 40), "flying", 100), "landing", 5.03f), "takeOff", 4.967f);
        BirdsMove m1 = bird.AddComponent<BirdsMove>();
        BirdsMove2 m2 = bird.AddComponent<BirdsMove2>();
        // Only BirdsMove runs at first. The two scripts hold each other and share cube1 and cube2,
        // but each has its own target.
        m2.enabled = false;
        m1.cube1 = m2.cube1 = Obj("Cube1", -60, 25, 40, bird);
        m1.cube2 = m2.cube2 = Obj("BirdLanding", -30, 5, 40);
        m1.target = m1.cube2.transform;
        m2.target = Obj("BirdAway", -100, 60, 100).transform;
        m1.birdScript2 = m2;
        m2.birdScript1 = m1;
        CannonBullet c = Obj("CannonBullet", -20, 1, 0).AddComponent<CannonBullet>();
        c.gameObject.AddComponent<Rigidbody>();
        c.bulletspeed = 50;
        // bullet is the cannon bullet's own transform.
        c.bullet = c.transform;
        Obj("CinemaCamera", -10, 5, -10).AddComponent<Camera>().gameObject.AddComponent<CameraMove>().speed = 2;
        Obj("CameraWaypoint1", -10, 5, -10);
        Obj("CameraWaypoint2", -10, 5, 0);
    }

    private static GameObject Enemy(string tag, float z, GameObject level)
    {
        // An enemy without a level serves as a prefab: it is named "enemy", has no parent and sits
        // at its world position.
        GameObject e = Obj(level == null ? "enemy" : tag, 0, 2, z, level);
        // The tag is always the kind, whatever the name.
        e.tag = tag;
        e.AddComponent<CapsuleCollider>().radius = 1.2f;
        e.AddComponent<Rigidbody>();
        // Five death states of 2 s each go on one Animation.
        foreach (string death in new[] { "Daying_on_back", "Daying_on_belt", "MG_Die_on_back", "MG_Die_on_belt", "Daying_lying" })
            Anim(e, death, 2);
        return e;
    }

    private static void Target(string tag, float x, float z)
    {
        GameObject t = Obj(tag, x, 2, z);
        t.tag = tag;
        t.AddComponent<CapsuleCollider>().radius = 1.2f;
    }

    /// <summary>
    /// The parent is set before the position, so x, y and z are world coordinates; the transform
    /// stores them minus the parent's position.
    /// </summary>
    private static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
            o.transform.parent = parent.transform;
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    private static GameObject Inactive(GameObject o)
    {
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// Reuses an existing Animation, so chained calls add states to one component; a repeated state
    /// name replaces the earlier one.
    /// </summary>
    private static GameObject Anim(GameObject o, string state, float length)
    {
        (o.animation ?? o.AddComponent<Animation>()).AddClip(new AnimationClip { length = length }, state);
        return o;
    }

    private static Texture Tex(string name) { return (Texture)Resources.Load(name, typeof(Texture)); }

    /// <summary>
    /// One custom style per name, in the order given, which is also each style's index in
    /// customStyles.
    /// </summary>
    private static GUISkin Skin(params string[] styles) { return new GUISkin { customStyles = Array.ConvertAll(styles, s => new GUIStyle { name = s }) }; }
}
