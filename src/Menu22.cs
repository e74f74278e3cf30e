/*
 * Runs a second menu layout with the same PlayerPrefs switches and quit dialog as Menu. It loads
 * its textures from Resources at the end of Start and turns music on or off by enabling this
 * object's AudioSource. Start normalises MusicOn and SoundOn, and Update reacts to them and to
 * Escape. OnGUI draws the banner, the switches and the play and store buttons or, while the static
 * isQuit is set, the quit dialog.
 */
using System;

[Serializable]
public class Menu22 : UnityEngine.MonoBehaviour
{
    private UnityEngine.Texture musicOnText;
    private UnityEngine.Texture musicOffText;
    private UnityEngine.Texture texSoundOn;
    private UnityEngine.Texture texSoundOff;
    private UnityEngine.Texture texQuit;
    public UnityEngine.Texture cross;
    public UnityEngine.Texture BG;
    private UnityEngine.Texture soundPop;
    public UnityEngine.Texture closebuttondialog;
    public UnityEngine.GUISkin mySkin;
    private float SW;
    private float SH;
    private bool soundSetting;
    public static bool isQuit;
    private bool istexTryMe;
    public UnityEngine.AudioClip buttonClick;
    public bool closeDialog;

    public void Start()
    {
        // The screen size is read only once, when the menu starts.
        this.SW = UnityEngine.Screen.width;
        this.SH = UnityEngine.Screen.height;
        // timeScale carries over between scenes, so it is set back to 1 here.
        UnityEngine.Time.timeScale = 1;
        // Any value but the exact string False, including an unset key, is saved as True, so both
        // switches start on.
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
        // Runs last, so every texture stays null until Start finishes, and the textures assigned
        // in the Inspector for cross and closebuttondialog are replaced.
        LoadMyResources();
    }

    public void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            // Escape, which the Android back button also sends, toggles this class's own static
            // isQuit, separate from Menu.isQuit.
            isQuit = !isQuit;
        }
        // Only this object's AudioSource is switched: True enables it, False disables it, and any
        // other value leaves it alone. The component must exist or this throws.
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
            this.audio.enabled = true;
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False")
            this.audio.enabled = false;
    }

    public void OnGUI()
    {
        UnityEngine.GUI.skin = this.mySkin;
        // A banner across the top: on 1280x720 it sits at (51.2, 50.4), 1152 by 144.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(SW * 0.04f, SH * 0.07f, SW * 0.9f, SH * 0.2f), this.BG);
        if (!isQuit)
        {
            // The switches sit in a right-hand column at 63% of the width. On 1280x720 the music
            // switch is at (806.4, 504), 320 by 93.6, with the sound switch above it.
            if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
            {
                // GUI.Button returns true only on the pass that handles the click, so each press
                // flips the saved value once, and the other texture shows on the next pass.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.63f, SH * 0.7f, SW * 0.25f, SH * 0.13f), this.musicOnText, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
                    UnityEngine.PlayerPrefs.Save();
                }
            }
            else
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.63f, SH * 0.7f, SW * 0.25f, SH * 0.13f), this.musicOffText, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
                    UnityEngine.PlayerPrefs.Save();
                }
            }

            if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.63f, SH * 0.544f, SW * 0.25f, SH * 0.13f), this.texSoundOn, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
                    UnityEngine.PlayerPrefs.Save();
                }
            }
            else
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.63f, SH * 0.544f, SW * 0.25f, SH * 0.13f), this.texSoundOff, this.mySkin.customStyles[0]))
                {
                    UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
                    UnityEngine.PlayerPrefs.Save();
                }
            }

            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.63f, SH * 0.24f, SW * 0.238f, SH * 0.11f), string.Empty, this.mySkin.customStyles[1]))
            {
                // Unlike the switches, the play and store buttons play the click, and only when
                // SoundOn is True.
                if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
                    this.audio.PlayOneShot(this.buttonClick, 2);
                // Shows the activity indicator and then loads level 2 (the game). No ad is requested
                // here, unlike in Menu.
                this.StartCoroutine_Auto(this.Load());
                UnityEngine.Application.LoadLevel(2);
            }

            // Uses customStyles[2], so the skin needs at least three custom styles.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.63f, SH * 0.39f, SW * 0.238f, SH * 0.11f), string.Empty, this.mySkin.customStyles[2]))
            {
                if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
                    this.audio.PlayOneShot(this.buttonClick, 2);
                if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
                {
                    UnityEngine.Application.OpenURL("https://play.google.com/store/search?q=examplegames");
                }

            }
        }
        else
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), this.texQuit);

            // Both sides scale with screen height, so the buttons keep their shape: 90 by 46.8 on
            // a 720-high screen.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.27f, SH * 0.618f, SH * 0.125f, SH * 0.065f), string.Empty, this.mySkin.customStyles[0]))
            {
                UnityEngine.Application.Quit();
            }

            if (UnityEngine.GUI.Button(new UnityEngine.Rect(SW * 0.65f, SH * 0.62f, SH * 0.125f, SH * 0.065f), string.Empty, this.mySkin.customStyles[0]))
            {
                isQuit = false;
            }
            UnityEngine.MonoBehaviour.print("Yes button clicked");
        }
    }

    public virtual void LoadMyResources()
    {
        // Each name must match an asset under a Resources folder; Resources.Load returns null for
        // a missing one, and the cast passes that null through.
        this.musicOnText = (UnityEngine.Texture)UnityEngine.Resources.Load("music-on", typeof(UnityEngine.Texture));
        this.musicOffText = (UnityEngine.Texture)UnityEngine.Resources.Load("music-off", typeof(UnityEngine.Texture));
        this.texSoundOn = (UnityEngine.Texture)UnityEngine.Resources.Load("Sound-on", typeof(UnityEngine.Texture));
        this.texSoundOff = (UnityEngine.Texture)UnityEngine.Resources.Load("Sound-off", typeof(UnityEngine.Texture));
        this.texQuit = (UnityEngine.Texture)UnityEngine.Resources.Load("texQuit", typeof(UnityEngine.Texture));
        this.cross = (UnityEngine.Texture)UnityEngine.Resources.Load("cross", typeof(UnityEngine.Texture));
        this.soundPop = (UnityEngine.Texture)UnityEngine.Resources.Load("pop up", typeof(UnityEngine.Texture));
        this.closebuttondialog = (UnityEngine.Texture)UnityEngine.Resources.Load("close", typeof(UnityEngine.Texture));
    }

    public virtual System.Collections.IEnumerator Load()
    {
        // The part before the yield runs inside StartCoroutine, so the indicator has started
        // before LoadLevel runs.
        UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
        UnityEngine.Handheld.StartActivityIndicator();
        yield return new UnityEngine.WaitForSeconds(0);
    }

    public Menu22()
    {
        this.istexTryMe = true;
        this.closeDialog = true;
    }
}
