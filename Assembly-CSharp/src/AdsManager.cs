/*
 * Keeps a banner strip and a main content panel sized against each other, and forwards rewarded
 * video requests to MyAdsManager. Awake records the instance, works out a density ratio and
 * applies the starting banner state. While the banner is on, FixedUpdate watches the screen's
 * aspect and reloads and resizes the banner when the orientation flips. Rewarded results come back
 * through the static OnAdsResult, which hands them to the single stored callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Static, so every AdsManager shares one banner state, and both Awake and ToggleBanner
    /// overwrite it.
    /// </summary>
    public static bool BannerEnabled;
    public static AdsManager CurrentInstance;

    public RectTransform BannerPanel;
    public RectTransform MainPanel;
    public bool ActiveOnAwake;

    ScreenOrientation currentOrientation;

    // статическая ссылка на колбэк
    static Action<AdsResult> callback;

    /// <summary>
    /// Pixels per 160-dpi unit, so 320 dpi gives 2; it stays 1 when Screen.dpi reports 0.
    /// </summary>
    float dpxRatio = 1;

    public void ToggleBanner(bool showBanner)
    {
        // When ads are disabled in AdsProfiler, the banner is forced off whatever is requested.
        BannerEnabled = AdsProfiler.AdsEnabled && showBanner;
        
        if (BannerEnabled)
            UpdateBannerSize();
        else
            SetBannerSize(0);

        UpdateBanner();
    }

    public void ShowFullscreenAdLocal()
    {
        ShowFullscreenAd(result =>
        {
        });
    }

    #region AndroidNativeBridge

    public static bool IsFullscreenReady()
    {
        return false;
    }

    public static bool IsRewardReady()
    {
        return MyAdsManager.Instance.IsAdsAvailable(eMyAdsTypes.VIDEO, "RESERVED");
    }

    public static void ShowRewardAd(Action<AdsResult> c)
    {
        // Only one callback is held, so a second request before the first result replaces it.
        callback = c;
        MyAdsManager.Instance.SetCallback(OnAdsResult);
        MyAdsManager.Instance.ShowAds(eMyAdsTypes.VIDEO, "video_reward");
    }

    public static void OnAdsResult(eMyAdsTypes adsType, bool ret)
    {
        if (adsType == eMyAdsTypes.VIDEO && callback != null)
        {
            // Cleared before use so a later result for the same ad type is not delivered twice,
            // and a callback that shows the next ad keeps that ad's callback.
            var c = callback;
            callback = null;
            c(ret ? AdsResult.Success : AdsResult.Skip);
        }
    }

    public static void ShowFullscreenAd(Action<AdsResult> callback)
    {
    }

    public static void ShowFullscreenAd()
    {
    }

    public static void DropFullscreenCountdown()
    {
    }

    public static void UpdateBanner()
    {
    }

    public static void ReloadBanner()
    {
    }

    public static void PauseByAds(bool pause)
    {
    }
    #endregion

    void Awake()
    {
        CurrentInstance = this;

        if (Screen.dpi != 0)
            dpxRatio = Screen.dpi / 160.0f;

        BannerEnabled = AdsProfiler.AdsEnabled && ActiveOnAwake;
        ToggleBanner(BannerEnabled);
    }

    private void FixedUpdate()
    {
        if (BannerEnabled == false)
            return;

        // A square screen matches neither branch, so the orientation stays as it was.
        if (currentOrientation != ScreenOrientation.LandscapeLeft && Screen.width > Screen.height)
            ChangeOrientation(ScreenOrientation.LandscapeLeft);
        else if (currentOrientation != ScreenOrientation.Portrait && Screen.width < Screen.height)
            ChangeOrientation(ScreenOrientation.Portrait);
    }

    void ChangeOrientation(ScreenOrientation orientation)
    {
        ReloadBanner();
        currentOrientation = orientation;
        UpdateBannerSize();
    }

    private void UpdateBannerSize()
    {
        // Height in density-independent units: 1920 px at a ratio of 3 gives 640, which picks size
        // 50.
        var h = Screen.height / dpxRatio;

        float size;
      
        if (h > 720)
            size = 90;
        else if (h > 400)
            size = 50;
        else
            size = 33;

        SetBannerSize(size * ScreenUtils.DpxRatio() / ScreenUtils.ScaleRatio());
    }

    void SetBannerSize(float size)
    {
        // The main panel gets the negative of the banner's delta, so any growth of the banner is
        // taken from the main panel; a size of 0 resets both.
        MainPanel.sizeDelta = new Vector2(0, -size);
        BannerPanel.sizeDelta = new Vector2(0, size);

        var ad = BannerPanel.GetComponentInChildren<OfflineAdsBanner>();
        
        if (ad != null)
            ad.SetOrientation(currentOrientation);
    }
}
