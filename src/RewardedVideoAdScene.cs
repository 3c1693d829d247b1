/*
 * Keeps one rewarded video loading or ready in the same way. Start begins the first load, and
 * ShowRewardedVideo shows only a loaded video and then starts the next load. A failed load is only
 * logged and leaves isLoaded false.
 */
using AudienceNetwork;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Audience Network rewarded video. A completed video grants GameData.reward as a finished Unity
/// Ads video does.
/// </summary>
public class RewardedVideoAdScene : MonoBehaviour
{
    public static RewardedVideoAdScene instance;
    public string placementId = "YOUR_PLACEMENT_ID";
    public bool isLoaded;
    RewardedVideoAd rewardedVideoAd;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        LoadRewardedVideo();
    }

    public void LoadRewardedVideo()
    {
        rewardedVideoAd = new RewardedVideoAd(placementId);
        rewardedVideoAd.Register(gameObject);
        rewardedVideoAd.RewardedVideoAdDidLoad = delegate () { isLoaded = true; };
        rewardedVideoAd.RewardedVideoAdDidFailWithError = delegate (string error) { Debug.Log("Rewarded video ad failed to load with error: " + error); };
        // The reward is paid on completion, not on load or show, and reaches the handler through
        // the static unityads.instance; the splash scene's ad object carries that script.
        rewardedVideoAd.RewardedVideoAdComplete = delegate () { unityads.instance.HandleShowResult(ShowResult.Finished); };
        rewardedVideoAd.LoadAd();
    }

    public void ShowRewardedVideo()
    {
        if (isLoaded)
        {
            rewardedVideoAd.Show();
            isLoaded = false;
            LoadRewardedVideo();
        }
    }
}
