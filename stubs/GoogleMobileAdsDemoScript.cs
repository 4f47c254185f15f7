// Stand-in for the ad plug-in's script: ads are not rebuilt. Each call is printed and nothing is
// shown. It is kept across scene loads, as the "adds" object is.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void showI() => Engine.Print("ad showI (interstitial)");
    public void HideBannerAds() => Engine.Print("ad HideBannerAds");
    public void HideBannerAds_bottom() => Engine.Print("ad HideBannerAds_bottom");
}
