// Plain stand-in for the ad service's Share plug-in: each call prints a line; no ad is shown.
public static class Share
{
    public static void InitializeAdmob() { UnityEngine.MonoBehaviour.print("Share.InitializeAdmob"); }

    public static void DisplayAdmob() { UnityEngine.MonoBehaviour.print("Share.DisplayAdmob"); }

    public static void HideAllAds() { UnityEngine.MonoBehaviour.print("Share.HideAllAds"); }
}
