using UnityEngine;

/// <summary>
/// The game's own banner inside BannerPanel, shown where no ad fills it.
/// </summary>
public class OfflineAdsBanner : MonoBehaviour
{
    public GameObject PortraitBanner;
    public GameObject LandscapeBanner;

    public void SetOrientation(ScreenOrientation orientation)
    {
        PortraitBanner.SetActive(orientation == ScreenOrientation.Portrait);
        LandscapeBanner.SetActive(orientation == ScreenOrientation.LandscapeLeft);
    }
}
