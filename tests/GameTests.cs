/*
 * Drives the game through Program.Start, which opens a scene by level index with a flag that the
 * Menu22 tests set, and Program.Run, which takes typed commands such as wait, key, click and send.
 * Checks then read scene objects, PlayerPrefs, the GUI items of the last frame and the text the
 * stubs print. Click turns a drawn item's rectangle into a click at its centre, Until steps 0.02 s
 * frames until a condition holds, and Printed searches the captured console text for played
 * sounds, opened links and Android calls.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// One short test a job, through the scenes the start builds and the commands a player types.
// The engine's state is static: the tests of this one class run one at a time.
public class GameTests
{
    /// <summary>
    /// Collects everything the stubs print; some tests clear it just before an action so that only
    /// that action's output is searched.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so these steps run before every test: the fresh
    /// empty temp file empties the preferences, because setting path drops the cached values, and
    /// the static flags are reset so that a paused or quit state can't leak from one test into the
    /// next.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Console.SetOut(output);
        PlayerFire.isPause = false;
        Menu.isQuit = false;
        Menu22.isQuit = false;
    }

    private static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Program.Run(command);
    }

    /// <summary>
    /// The first drawn item of that label, text or texture, or null when none was drawn; tests use
    /// it to see whether text such as "Score : 10" is on screen.
    /// </summary>
    private static GUI.Drawn Drawn(string what) { return GUI.drawn.Find(d => d.what == what); }

    // The index-th button, label or texture of the last frame that shows this.
    private static void Click(string what, int index = 0)
    {
        // Throws when fewer than index + 1 such items were drawn, so a missing button fails here.
        // A rect at x 100, y 40, 80 wide and 20 high gives click 140 50; InvariantCulture keeps
        // the decimal point a dot on any machine.
        Rect r = GUI.drawn.FindAll(d => d.what == what)[index].rect;
        Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", r.x + r.width / 2, r.y + r.height / 2));
    }

    private static void Until(Func<bool> condition)
    {
        // Gives up after 2000 frames, 40 s of game time, without failing; the caller's next
        // assertion then reports it.
        for (int frames = 0; !condition() && frames < 2000; frames++)
            Run("wait 0.02");
    }

    private bool Printed(string text) { return output.ToString().Contains(text); }

    /// <summary>
    /// SoundOn is set before the scene starts, so sound effects print a play line the tests can
    /// look for; the 0.1 s wait lets the first frames run before the player is fetched.
    /// </summary>
    private static PlayerFire StartGame()
    {
        PlayerPrefs.SetString("SoundOn", "True");
        Program.Start(2, false);
        Run("wait 0.1");
        return GameObject.Find("Player").GetComponent<PlayerFire>();
    }

    private static void Fire(int shots)
    {
        // Each press is followed by 0.1 s, five 0.02 s frames, so the shots fall in separate
        // frames.
        for (int i = 0; i < shots; i++)
            Run("key F", "wait 0.1");
    }

    [Fact]
    public void SplashOpensTheMenuAfterTwoSeconds()
    {
        Program.Start(0, false);
        Run("wait 1.9");
        Assert.Equal(0, Application.loadedLevel);
        // 1.9 s plus 0.2 s is 2.1 s, past the two-second mark, so the menu, level 1, has loaded.
        Run("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MenuKeepsMusicAndSoundAndBackgroundSoundFollows()
    {
        PlayerPrefs.SetString("SoundOn", "False");
        Program.Start(1, false);
        Run("wait 0.1");
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Null(GameObject.Find("MusicOff"));
        Click("music-on");
        Run("wait 0.1");
        // Because the cached values are dropped, this checks that the click reached the file, not
        // only memory.
        PlayerPrefs.path = PlayerPrefs.path; // read back from the file
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal(0, AudioListener.volume);
        Assert.NotNull(GameObject.Find("MusicOff"));
        Click("music-off");
        Run("wait 0.1");
        Assert.Equal(1, AudioListener.volume);
        // SoundOn is False here, so this click turns sound on and already plays the click sound;
        // the later Sound-on click turns it off and plays none.
        Click("Sound-off");
        Assert.True(Printed("play buttonClick"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Run("wait 0.1");
        output.GetStringBuilder().Clear();
        Click("Sound-on");
        Assert.False(Printed("play buttonClick"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void MenuPlayStartsTheGameAndAdsAreRequested()
    {
        Program.Start(1, false);
        Run("wait 0.1");
        Click("moreGames");
        Assert.True(Printed("OpenURL https://play.google.com/store/apps/developer?id=Example+Games"));
        // After onModuleFailedEvent is sent, a new ad request is expected.
        Run("send onModuleFailedEvent");
        Assert.True(Printed("AdController.loadAd"));
        output.GetStringBuilder().Clear();
        Click("play");
        Assert.True(Printed("activity indicator started"));
        Assert.True(Printed("AdController.loadAd"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void QuitDialogOpensClosesAndQuits(bool menu22)
    {
        Program.Start(1, menu22);
        Run("key Escape");
        Assert.NotNull(Drawn("texQuit"));
        // Run with both menus: index 1 of the buttons closes the dialog, and after Escape reopens
        // it, index 0 quits, which Application.Quit records in Engine.quit.
        Click("button", 1);
        Run("wait 0.1");
        Assert.Null(Drawn("texQuit"));
        Run("key Escape");
        Click("button", 0);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Menu22MusicAndStore()
    {
        Program.Start(1, true);
        Run("wait 0.1");
        // With Menu22 the music buttons enable and disable this AudioSource instead of changing
        // AudioListener.volume.
        AudioSource music = GameObject.Find("Menu").audio;
        Click("music-on");
        Run("wait 0.1");
        Assert.False(music.enabled);
        Click("music-off");
        Run("wait 0.1");
        Assert.True(music.enabled);
        Click("moreGames");
        Assert.True(Printed("OpenURL https://play.google.com/store/search?q=examplegames"));
    }

    [Theory]
    [InlineData("True", true)]
    [InlineData("False", false)]
    public void Menu22PlayClicksOnlyWithSoundOn(string sound, bool clicks)
    {
        PlayerPrefs.SetString("SoundOn", sound);
        Program.Start(1, true);
        Run("wait 0.1");
        Click("play");
        Assert.Equal(clicks, Printed("play buttonClick"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void RifleKillsWithTwoHitsAndReloadsFromTheReserve()
    {
        PlayerFire f = StartGame();
        GameObject enemy = GameObject.Find("StaticEnemyRifle");
        Fire(1);
        Assert.NotNull(Drawn("Score : 0"));
        // The first hit doesn't kill: 29 rounds left in a magazine of 30, 90 in reserve.
        Assert.NotNull(Drawn("29 / 90"));
        // With the enemy inactive the raycast passes it, so this shot misses and the next is the
        // second hit, worth 10.
        enemy.SetActive(false);
        Fire(1);
        Assert.NotNull(Drawn("Score : 0"));
        enemy.SetActive(true);
        Fire(1);
        Assert.NotNull(Drawn("Score : 10"));
        Assert.False(enemy.GetComponent<CapsuleCollider>().enabled);
        Run("wait 3.6");
        // A destroyed object is checked with ==, which reports it as null, since the reference the
        // test holds stays set.
        Assert.True(enemy == null);
        // One round left, so this shot triggers the reload: 30 rounds leave the 90 in reserve,
        // giving 30 / 60.
        f.playerGunBurst = 1;
        Fire(1);
        Assert.NotNull(Drawn("30 / 60"));
    }

    [Fact]
    public void HandgunReloadsAndWeaponButtonsSwapTheGuns()
    {
        PlayerFire f = StartGame();
        PlayerProperties guns = f.SPlayerProperties;
        f.playerGunBurst = 1;
        Fire(1);
        // A shot that empties the magazine sets timeReload ahead of the current time.
        Assert.True(Time.time < f.timeReload);
        Click("texDifGun");
        Assert.True(guns.GunTT.activeSelf && !guns.GunMachine.activeSelf && !guns.RL.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedGun"));
        // The handgun holds 8: seven shots leave 1, and the eighth empties it and reloads from an
        // endless reserve.
        Fire(7);
        Assert.NotNull(Drawn("1 / ∞"));
        Fire(1);
        Assert.NotNull(Drawn("8 / ∞"));
        Click("texRL");
        Assert.True(guns.RL.activeSelf && !guns.GunTT.activeSelf);
        Click("texSecGun");
        Assert.True(guns.GunMachine.activeSelf && !guns.RL.activeSelf);
    }

    [Fact]
    public void RocketLauncherFiresCountsDownAndDestroysATank()
    {
        PlayerFire f = StartGame();
        GameObject tank = GameObject.Find("TankBody");
        // The spot the tests move targets to so that shots reach them.
        tank.transform.position = new Vector3(0, 2, 2);
        Click("texRL");
        Run("key F");
        // Firing hides the loaded rocket and spawns a clone that moves more than 5 units in 0.1 s;
        // the count falls from 8 to 7 and the loaded rocket shows again within a second.
        Assert.False(f.rlRocket.activeSelf);
        Transform rocket = GameObject.Find("rlRocket(Clone)").transform;
        float z = rocket.position.z;
        Run("wait 0.1");
        Assert.True(rocket.position.z > z + 5);
        Assert.NotNull(Drawn("7 / 8"));
        Run("wait 1");
        Assert.True(f.rlRocket.activeSelf);
        Run("wait 9");
        Assert.True(tank == null);
        // With no rockets left, F plays EmptyBurstSound and spawns nothing, so only the earlier
        // clone exists.
        f.counterRL = 0;
        Run("key F", "wait 0.1");
        Assert.True(Printed("play EmptyBurstSound"));
        Assert.Single(Engine.objects.FindAll(o => o.name == "rlRocket(Clone)"));
    }

    [Fact]
    public void HitsLeaveEffectsHealAndKillEachEnemyKindItsOwnWay()
    {
        StartGame();
        // Hits on Metal, Concrete and Dirt each spawn that surface's effect and leave health at
        // 500, a hit on Health raises it to 999.9999; each target is then hidden so the next one
        // takes the shot.
        foreach (string target in new[] { "Metal", "Concrete", "Dirt", "Health" })
        {
            GameObject t = GameObject.Find(target);
            t.transform.position = new Vector3(0, 2, 2);
            PlayerProperties.playerHealth = 500;
            Fire(1);
            Assert.NotNull(GameObject.Find(target == "Health" ? "Player" : target + "Effect(Clone)"));
            Assert.Equal(target == "Health" ? 999.9999f : 500, PlayerProperties.playerHealth);
            t.SetActive(false);
        }
        // deaths[i] lists the clips kinds[i] may play; stopping them all leaves the animation idle
        // only if the clip playing was one of them.
        string[][] deaths = { new[] { "Daying_on_back", "Daying_on_belt" }, new[] { "MG_Die_on_back", "MG_Die_on_belt" }, new[] { "Daying_on_back", "Daying_on_belt" }, new[] { "Daying_lying" } };
        string[] kinds = { "StaticEnemyRifle", "StaticEnemyGun", "PatrolEnemy", "SniperLyingEnemy" };
        for (int i = 0; i < kinds.Length; i++)
        {
            Animation a = GameObject.Find(kinds[i]).animation;
            Fire(2);
            Assert.True(a.isPlaying, kinds[i]);
            foreach (string death in deaths[i])
                a.Stop(death);
            Assert.False(a.isPlaying, kinds[i]);
        }
        // The last two shots remove SniperEnemy and leave a ragdoll clone in its place.
        Fire(2);
        Assert.Null(GameObject.Find("SniperEnemy"));
        Assert.NotNull(GameObject.Find("EnemyRagdoll(Clone)"));
    }

    [Fact]
    public void SniperScopeZoomsInAndOut()
    {
        Camera camera = StartGame().camera;
        // The scope button toggles: a 10-degree field of view with the scope overlay drawn, then
        // 40 degrees without it.
        Click("texSnipper");
        Run("wait 0.1");
        Assert.Equal(10, camera.fieldOfView);
        Assert.NotNull(Drawn("snipper"));
        Click("texSnipper");
        Run("wait 0.1");
        Assert.Equal(40, camera.fieldOfView);
        Assert.Null(Drawn("snipper"));
    }

    [Fact]
    public void ClearedLevelsOpenOneAfterAnother()
    {
        PlayerFire f = StartGame();
        GameObject[] walls = { f.wall1, f.wall2, f.wall3 }, broken = { f.brokenWall1, f.brokenWall2, f.brokenWall3 };
        for (int level = 0; level < 4; level++)
        {
            // Destroying every object with a CapsuleCollider under the level root clears it; the
            // next level opens between 9.6 and 10.1 s later, and for the first three levels the
            // wall is destroyed and its broken wall shown, while the fourth has no wall.
            foreach (Component enemy in f.level[level].GetComponentsInChildren(typeof(CapsuleCollider)))
                UnityEngine.Object.Destroy(enemy.gameObject);
            Run("wait 0.1");
            Assert.NotNull(Drawn("texNextLevel"));
            Run("wait 9.5");
            Assert.False(f.level[level + 1].activeSelf);
            Run("wait 0.5");
            Assert.True(f.level[level + 1].activeSelf);
            Assert.True(level == 3 || walls[level] == null && broken[level].activeSelf);
        }
        Assert.Equal(4, f.levelActive);
    }

    [Fact]
    public void PauseResumeRestartAndMainMenu()
    {
        StartGame();
        Click("texPause");
        Assert.True(PlayerFire.isPause);
        // Pausing mutes through AudioListener.volume 0, resuming sets it back to 1, and Escape
        // pauses as well.
        Assert.Equal(0, AudioListener.volume);
        Run("wait 0.1");
        Click("resume");
        Assert.False(PlayerFire.isPause);
        Assert.Equal(1, AudioListener.volume);
        Run("key Escape", "wait 0.1");
        Assert.True(PlayerFire.isPause);
        output.GetStringBuilder().Clear();
        // Restart reloads level 2 and must clear isPause, which as a static field would otherwise
        // outlive the scene.
        Click("restart");
        Assert.True(Printed("level 2 loaded"));
        Assert.False(PlayerFire.isPause);
        Run("wait 0.1", "key Escape", "wait 0.1");
        Click("mainMenu");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void GameOverKeepsTheBestScoreRestartsAndGoesToTheMenu()
    {
        // Two shots are one kill, 10, below the stored 20, so the best stays; after restart six
        // shots are three kills, 30, which becomes the new best.
        PlayerPrefs.SetInt("bestScore", 20);
        StartGame();
        Fire(2);
        Run("send GameEndWrongly", "wait 0.1");
        Assert.NotNull(Drawn("GameOver"));
        Assert.Equal(20, PlayerPrefs.GetInt("bestScore"));
        Click("restart");
        Run("wait 0.1");
        Assert.Equal(1000, PlayerProperties.playerHealth);
        Fire(6);
        Run("send GameEndWrongly", "wait 0.1");
        Assert.Equal(30, PlayerPrefs.GetInt("bestScore"));
        Click("mainMenu");
        // Leaving for the menu calls hideInMobi on the current Android activity, seen through the
        // printed call.
        Assert.True(Printed("currentActivity.hideInMobi"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SpawnerBringsItsEnemyBackFourSecondsAfterItGoes()
    {
        StartGame();
        GameObject enemy = GameObject.Find("enemy(Clone)");
        // Positions are compared through ToString, so only what it prints must match.
        Assert.Equal(GameObject.Find("Enemy_Origin_pt1").transform.position.ToString(), enemy.transform.position.ToString());
        UnityEngine.Object.Destroy(enemy);
        // The enemy comes back 4 s after it is gone: not yet at 3.9 s, there by 4.1 s.
        Run("wait 3.9");
        Assert.Null(GameObject.Find("enemy(Clone)"));
        Run("wait 0.2");
        Assert.NotNull(GameObject.Find("enemy(Clone)"));
    }

    [Fact]
    public void HelicoptersArriveDepartAndLetEnemiesJumpOut()
    {
        Program.Start(2, false);
        float start = Time.time;
        GameObject heli = GameObject.Find("Helicopter"), rope = heli.GetComponent<HeliAI>().rope;
        Transform back = GameObject.Find("ReturnHelicopter").transform;
        Vector3 from = heli.transform.position, backFrom = back.position;
        Run("wait 1");
        // At most 5 a second, down and back as well: the helicopter descends, the other flies back.
        Assert.InRange(Vector3.Distance(from, heli.transform.position), 4.9f, 5.01f);
        Assert.InRange(Vector3.Distance(backFrom, back.position), 4.9f, 5.01f);
        Assert.False(rope.activeSelf);
        // The rope shows by 9.9 s, and the returning helicopter departs between 9.9 and 10.1 s.
        Run("wait 8.9");
        Assert.True(rope.activeSelf);
        Assert.False(HeliAIReturn.heliDepart);
        Run("wait 0.2");
        Assert.True(HeliAIReturn.heliDepart);
        Until(() => HeliAI.heliEnemiesJumpOut);
        // Enemies jump out between 11 and 11.1 s; the flag lasts one frame, since the next 0.02 s
        // step clears it.
        Assert.InRange(Time.time - start, 11, 11.1);
        Run("wait 0.02");
        Assert.False(HeliAI.heliEnemiesJumpOut);
        // By then the returning helicopter is more than 9 units above ReturnTarget.
        Assert.True(back.position.y > GameObject.Find("ReturnTarget").transform.position.y + 9);
    }

    [Fact]
    public void BirdLandsTakesOffAndFliesAway()
    {
        Program.Start(2, false);
        float start = Time.time;
        GameObject bird = GameObject.Find("Bird");
        BirdsMove landing = bird.GetComponent<BirdsMove>();
        BirdsMove2 away = bird.GetComponent<BirdsMove2>();
        Run("wait 1");
        // Within 1 s the bird is less than 0.5 from its landing target with the landing animation
        // on.
        Assert.True(Vector3.Distance(bird.transform.position, landing.target.position) < 0.5f);
        Assert.True(landing.landingAnim && !landing.landingOff);
        Run("wait 5");
        Assert.True(landing.landingOff && !landing.takeoff);
        Until(() => away.enabled);
        // BirdsMove2 takes over between 10 and 10.3 s, and one frame later BirdsMove is disabled.
        Assert.InRange(Time.time - start, 10, 10.3);
        Run("wait 0.02");
        Assert.False(landing.enabled);
        Run("wait 8.9");
        // The bird is destroyed between 8.9 and 9.1 s after that frame.
        Assert.False(bird == null);
        Run("wait 0.2");
        Assert.True(bird == null);
    }

    [Fact]
    public void CannonBulletSpeedsUpAlongItsForwardAxis()
    {
        Program.Start(2, false);
        Transform bullet = GameObject.Find("CannonBullet").transform;
        float z0 = bullet.position.z;
        Run("wait 0.5");
        float z1 = bullet.position.z;
        Run("wait 0.5");
        // The second 0.5 s gains more z than the first, so the bullet speeds up and doesn't just
        // move forward.
        Assert.True(bullet.position.z - z1 > z1 - z0 && z1 > z0);
    }

    [Fact]
    public void CameraGlidesBetweenTheWaypointsAndStays()
    {
        Program.Start(2, false);
        Run("wait 0.1");
        Transform camera = GameObject.Find("CinemaCamera").transform;
        Click("Move Camera");
        Run("wait 2.5");
        // Half way through its glide the camera is near z -5; 5 s later it sits on CameraWaypoint2
        // and stays there.
        Assert.InRange(camera.position.z, -5.5f, -4.5f);
        Run("wait 5");
        Assert.Equal(GameObject.Find("CameraWaypoint2").transform.position.ToString(), camera.position.ToString());
    }
}
