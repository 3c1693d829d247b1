using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// AdMob interstitial and rewarded video for every scene. It lives on the splash screen's ads
/// object, which is kept across scene loads; currenPage tells the menu where it was reached from.
/// </summary>
public class AdmobAds : MonoBehaviour
{
    public static AdmobAds instance;
    public static string currenPage;
    public string interstitialAdUnitId = "YOUR_ADMOB_INTERSTITIAL_ID";
    public string rewardedVideoAdUnitId = "YOUR_ADMOB_REWARDED_VIDEO_ID";
    public InterstitialAd interstitial;
    public RewardBasedVideoAd rewardBasedVideo;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        ReloadAd();
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        RequestRewardBasedVideo();
    }

    void OnDestroy()
    {
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
    }

    /// <summary>
    /// Shows the interstitial when one is loaded and asks for the next.
    /// </summary>
    public void FullScreenAds()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            ReloadAd();
        }
    }

    public void ReloadAd()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedVideoAdUnitId);
    }

    // The reward named in GameData.reward is granted as a finished Unity Ads video grants it.
    void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        unityads.instance.HandleShowResult(ShowResult.Finished);
    }

    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        RequestRewardBasedVideo();
    }
}
