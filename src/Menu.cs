/*
 * Runs the main menu through immediate-mode GUI and keeps the music and sound switches in
 * PlayerPrefs as the strings True and False. Start fixes both keys to one of those strings. Update
 * maps MusicOn to the global listener volume and toggles the static isQuit on Escape. OnGUI draws
 * either the menu buttons or the quit dialog, according to isQuit.
 */
using System;

[Serializable]
public class Menu : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture musicOnText;
    public UnityEngine.Texture musicOffText;
    public UnityEngine.Texture texSoundOn;
    public UnityEngine.Texture texSoundOff;
    public UnityEngine.Texture texQuit;
    public UnityEngine.Texture BG;
    public UnityEngine.Texture soundPop;
    public UnityEngine.Texture closebuttondialog;
    public UnityEngine.GUISkin mySkin;
    public UnityEngine.GameObject textur;
    private float SW;
    private float SH;
    private bool soundSetting;
    public static bool isQuit;
    private bool istexTryMe;
    public UnityEngine.AudioClip buttonClick;
    public bool closeDialog;
    private UnityEngine.Rect rectTryMe;

    public virtual void onModuleFailedEvent()
    {
        this.loadDisplayAd();
    }

    public virtual void loadDisplayAd()
    {
        // Sets the section and type on AdController before calling loadAd, and does both on every
        // call, so each play click initialises again.
        AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }

    public void Start()
    {
        // The screen size is sampled once, when the menu starts, so a later resolution or
        // orientation change does not move the layout.
        this.SW = UnityEngine.Screen.width;
        this.SH = UnityEngine.Screen.height;
        // A square whose side is 25.6% of the screen height, in the bottom-left corner: 184.32
        // units on a 720-high screen, with its top at 535.68.
        this.rectTryMe = new UnityEngine.Rect(0, UnityEngine.Screen.height - (UnityEngine.Screen.height * 0.256f), UnityEngine.Screen.height * 0.256f, UnityEngine.Screen.height * 0.256f);
        // timeScale is global and outlives scene loads, so it is set back to 1 here to run the
        // menu at normal speed.
        UnityEngine.Time.timeScale = 1;
        // Only the exact string False stays off; any other value, including a key never set, is
        // rewritten as True, so both switches default to on.
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False")
        {
            UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
            UnityEngine.PlayerPrefs.Save();
        }
        else
        {
            UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
            UnityEngine.PlayerPrefs.Save();
        }
        if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
        {
            UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
            UnityEngine.PlayerPrefs.Save();
        }
        else
        {
            UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
            UnityEngine.PlayerPrefs.Save();
        }
        LoadMyResources();
    }

    public void Update()
    {
        // Clears every constraint on this object's Rigidbody each frame; the object needs a
        // Rigidbody or this throws.
        this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.None;
        // Escape is also what the Android back button sends, so back opens and closes the quit
        // dialog.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            isQuit = !isQuit;
        }
        // True sets full volume and False mutes all audio through the listener, button clicks
        // included; any other value leaves the volume as it is.
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
            UnityEngine.AudioListener.volume = 1.0f;
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False")
            UnityEngine.AudioListener.volume = 0;
    }

    public void OnGUI()
    {
        UnityEngine.GUI.skin = this.mySkin;
        // Every rectangle is a fraction of the screen size taken at Start. On 1280x720
        // this one is at (870.4, 432), 384 by 216.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(SW * 0.68f, SH * 0.6f, SW * 0.30f, SH * 0.30f), this.BG);
        if (!isQuit)
        {
            // OnGUI runs several times per frame, but GUI.Button returns true only on the pass
            // that handles the click, so each press flips a switch once.
            if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
            {
                // The button shows the current state, and a click writes and saves the opposite;
                // the other texture appears on the next GUI pass.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.2f, SH * 0.69f, SW * 0.09f, SH * 0.13f), this.musicOnText, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
                    UnityEngine.PlayerPrefs.Save();
                }
            }
            else
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.2f, SH * 0.69f, SW * 0.09f, SH * 0.13f), this.musicOffText, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
                    UnityEngine.PlayerPrefs.Save();
                }
            }

            if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.29f, SH * 0.69f, SW * 0.09f, SH * 0.13f), this.texSoundOn, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
                    UnityEngine.PlayerPrefs.Save();
                }
            }
            else
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.29f, SH * 0.69f, SW * 0.09f, SH * 0.13f), this.texSoundOff, this.mySkin.customStyles[0]))
                {
                    // The click sound plays only when sound is turned back on, with a volume scale
                    // of 2.
                    this.audio.PlayOneShot(this.buttonClick, 2);
                    UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
                    UnityEngine.PlayerPrefs.Save();
                }
            }

            // closeDialog starts true, so this blank button shows until clicked; a click clears
            // both closeDialog and soundSetting.
            if (this.closeDialog)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.73f, SH * 0.21f, SW * 0.04f, SH * 0.06f), string.Empty, this.mySkin.customStyles[0]))
                {
                    this.closeDialog = false;
                    this.soundSetting = false;
                }
            }

            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.1f, SH * 0.13f, SW * 0.3f, SH * 0.11f), string.Empty, this.mySkin.customStyles[1]))
            {
                // Shows the activity indicator, loads level 2 (the game) and requests an ad on the
                // same click.
                this.StartCoroutine_Auto(this.Load());
                UnityEngine.Application.LoadLevel(2);
                this.loadDisplayAd();
            }
            // customStyles[4] requires the skin to hold at least five custom styles.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.1f, SH * 0.27f, SW * 0.3f, SH * 0.11f), string.Empty, this.mySkin.customStyles[4]))
            {
                if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
                    UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
            }

        }
        else
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), this.texQuit);

            // Width and height both scale with screen height, so the buttons keep their shape on
            // any aspect ratio: 90 by 46.8 on a 720-high screen, at (345.6, 444.96) on 1280x720.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.27f, SH * 0.618f, SH * 0.125f, SH * 0.065f), string.Empty, this.mySkin.customStyles[0]))
            {
                UnityEngine.Application.Quit();
            }

            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.65f, SH * 0.62f, SH * 0.125f, SH * 0.065f), string.Empty, this.mySkin.customStyles[0]))
            {
                isQuit = false;
            }
            // Logged on every GUI pass while the quit dialog is shown, not only after a click.
            UnityEngine.MonoBehaviour.print("Yes button clicked");
        }
    }

    public virtual void LoadMyResources()
    {
    }

    public virtual System.Collections.IEnumerator Load()
    {
        // The code before the first yield runs inside StartCoroutine, so the indicator has started
        // before LoadLevel is called.
        UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
        UnityEngine.Handheld.StartActivityIndicator();
        yield return new UnityEngine.WaitForSeconds(0);
    }

    public Menu()
    {
        this.istexTryMe = true;
        this.closeDialog = true;
    }
}
