/*
 * Fills the screen with splashTexture. Two seconds after Start, an Invoke sets waitSplash, and the
 * next OnGUI pass then loads level 1.
 */
using System;

[Serializable]
public class Splash : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture splashTexture;
    private bool waitSplash;

    public void Start()
    {
        Invoke("WaitToLoadNewScene", 2);
    }

    public void OnGUI()
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.splashTexture);
        if (waitSplash)
            UnityEngine.Application.LoadLevel(1);
    }

    public virtual void WaitToLoadNewScene()
    {
        waitSplash = true;
    }
}
