/*
 * Builds scenes with Scene.Build and checks three things: the banner and main panel heights, which
 * offline banner is active, and when the reward callback fires. Each expected height is a dp band
 * picked from the screen height, converted to pixels by dpi and divided by the Canvas scale. For
 * example, at 480 dpi, 3 px per dp, a 50 dp band is 150 px, or 75 units at scale 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Screen, AdsProfiler, MyAdsManager and the ad plug-in's stand-in are static, shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsManagerTests
{
    static OfflineAdsBanner Offline(AdsManager ads)
    {
        return ads.BannerPanel.GetComponentInChildren<OfflineAdsBanner>();
    }

    /// <summary>
    /// MainPanel must give up exactly the height BannerPanel takes, and 0 on both means the banner
    /// is hidden.
    /// </summary>
    static void AssertSizes(AdsManager ads, float banner)
    {
        Assert.Equal(banner, ads.BannerPanel.sizeDelta.y);
        Assert.Equal(-banner, ads.MainPanel.sizeDelta.y);
    }

    [Fact]
    public void AwakeShowsTheBannerOnlyWhenActiveOnAwake()
    {
        // 480 dpi is 3 px per dp: 1920 px is 640 dp, the 50 dp band, 50 * 3 / 2 canvas units.
        AdsManager ads = Scene.Build(1080, 1920, 480, 2, true);
        // Each Build makes a new manager, and its Awake must make it CurrentInstance in place of
        // any earlier one.
        Assert.Same(ads, AdsManager.CurrentInstance);
        AssertSizes(ads, 75);
        Assert.True(Offline(ads).PortraitBanner.activeSelf);
        Assert.False(Offline(ads).LandscapeBanner.activeSelf);

        AssertSizes(Scene.Build(1080, 1920, 480, 2, false), 0);
    }

    [Fact]
    public void ToggleBannerStaysOffWhileAdsAreDisabled()
    {
        AdsManager ads = Scene.Build(1080, 1920, 480, 2, true);
        ads.ToggleBanner(false);
        AssertSizes(ads, 0);

        // AdsEnabled is shared by every test, so the finally block restores it even when an assert
        // fails.
        AdsProfiler.AdsEnabled = false;
        try
        {
            ads.ToggleBanner(true);
            Assert.False(AdsManager.BannerEnabled);
            AssertSizes(ads, 0);
        }
        finally
        {
            AdsProfiler.AdsEnabled = true;
        }
    }

    /// <summary>
    /// With no dpi and a scale of 1, the size is the band itself: a height of 721 gets 90, 720 gets
    /// 50 and 400 gets 33, so 720 is the top of the 50 band.
    /// </summary>
    [Theory]
    [InlineData(721, 90)]
    [InlineData(720, 50)]
    [InlineData(400, 33)]
    public void BannerHeightFollowsTheScreenHeightInDp(int height, float banner)
    {
        // A device that reports no dpi counts pixels as dp; a Canvas scale of 1 keeps dp as units.
        AssertSizes(Scene.Build(height / 2, height, 0, 1, true), banner);
    }

    [Fact]
    public void FixedUpdateTurnsTheBannerWithTheScreenWhileItIsOn()
    {
        AdsManager ads = Scene.Build(1080, 1920, 480, 2, true);
        Screen.width = 1920;
        Screen.height = 1080;
        ads.gameObject.SendMessage("FixedUpdate");
        // 1080 px is 360 dp: the 33 dp band, 33 * 3 / 2 canvas units.
        AssertSizes(ads, 49.5f);
        Assert.True(Offline(ads).LandscapeBanner.activeSelf);
        Assert.False(Offline(ads).PortraitBanner.activeSelf);

        // A square 1080 by 1080 screen keeps the landscape banner and its size.
        Screen.width = 1080;
        ads.gameObject.SendMessage("FixedUpdate");
        AssertSizes(ads, 49.5f);
        Assert.True(Offline(ads).LandscapeBanner.activeSelf);

        // Once the banner is off, FixedUpdate keeps both sizes at 0 and leaves the offline banner
        // in landscape.
        ads.ToggleBanner(false);
        Screen.height = 1920;
        ads.gameObject.SendMessage("FixedUpdate");
        AssertSizes(ads, 0);
        Assert.True(Offline(ads).LandscapeBanner.activeSelf);
    }

    [Fact]
    public void RewardVideoAnswersOnceForTheVideoShown()
    {
        List<AdsResult> results = new List<AdsResult>();
        // No reward is loaded at first, so the callback gets Skip at once, and IsRewardReady is
        // true afterwards.
        Assert.False(AdsManager.IsRewardReady());
        AdsManager.ShowRewardAd(results.Add);
        Assert.Equal(new[] { AdsResult.Skip }, results);
        Assert.True(AdsManager.IsRewardReady());

        results.Clear();
        AdsManager.ShowRewardAd(results.Add);
        Assert.Empty(results);
        MyAdsManager.Instance.OnAdsCompleted("0");
        // The repeated completion must not call the callback a second time.
        MyAdsManager.Instance.OnAdsCompleted("0");
        Assert.Equal(new[] { AdsResult.Success }, results);

        results.Clear();
        MyAdsManager.Instance.RequestAds(eMyAdsTypes.VIDEO, "video_reward");
        AdsManager.ShowRewardAd(results.Add);
        // Completions for "1" and "video" are ignored, while the rejection for "0", the argument
        // the earlier reward completed with, gives Skip.
        MyAdsManager.Instance.OnAdsCompleted("1");
        MyAdsManager.Instance.OnAdsCompleted("video");
        Assert.Empty(results);
        MyAdsManager.Instance.OnAdsRejected("0");
        Assert.Equal(new[] { AdsResult.Skip }, results);
    }
}
