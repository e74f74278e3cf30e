// Plain stand-in for the ad module's AdController: each call prints a line; no ad is requested.
public static class AdController
{
    public const int TYPE_DISPLAY = 1;

    public static void initAdWithSectionId(string sectionId, int type) { UnityEngine.MonoBehaviour.print("AdController.initAdWithSectionId " + sectionId + " " + type); }

    public static void loadAd() { UnityEngine.MonoBehaviour.print("AdController.loadAd"); }
}
