using UnityEngine;

/// <summary>
/// Builds the game's scene as Unity would, on a width×height screen at dpi: the Canvas with its
/// scale factor, MainPanel and BannerPanel, the offline banner under BannerPanel, and the
/// AdsManager, whose fields are set before its Awake runs. The tests build theirs here too.
/// </summary>
static class Scene
{
    public static AdsManager Build(int width, int height, float dpi, float scale, bool activeOnAwake)
    {
        Screen.width = width;
        Screen.height = height;
        Screen.dpi = dpi;
        new GameObject("Canvas").AddComponent<Canvas>().scaleFactor = scale;
        RectTransform bannerPanel = new GameObject("BannerPanel").AddComponent<RectTransform>();
        OfflineAdsBanner offline = new GameObject("OfflineAdsBanner").AddComponent<OfflineAdsBanner>();
        offline.PortraitBanner = new GameObject("PortraitBanner");
        offline.LandscapeBanner = new GameObject("LandscapeBanner");
        offline.transform.SetParent(bannerPanel);

        GameObject holder = new GameObject("AdsManager");
        holder.SetActive(false);
        AdsManager ads = holder.AddComponent<AdsManager>();
        ads.MainPanel = new GameObject("MainPanel").AddComponent<RectTransform>();
        ads.BannerPanel = bannerPanel;
        ads.ActiveOnAwake = activeOnAwake;
        holder.SetActive(true);
        return ads;
    }
}
