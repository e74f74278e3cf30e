/*
 * Each frame, hides musicOff when the saved MusicOn preference reads exactly True and shows it for
 * any other value.
 */
using System;

[Serializable]
public class BackgroundSound : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject musicOff;

    public void Update()
    {
        if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
            this.musicOff.SetActive(false);
        else
            this.musicOff.SetActive(true);
    }
}
