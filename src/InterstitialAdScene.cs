/*
 * Keeps one interstitial loading or ready. Awake publishes the newest instance in the static
 * field, and Start begins the first load. ShowInterstitial does nothing until a load has
 * succeeded; after showing the ad it immediately starts loading the next one. A failed load is
 * only logged, so nothing is shown again until LoadInterstitial is called once more.
 */
using AudienceNetwork;
using UnityEngine;

/// <summary>
/// Audience Network interstitial; isLoaded is set when an ad has loaded and cleared once shown.
/// </summary>
public class InterstitialAdScene : MonoBehaviour
{
    public static InterstitialAdScene instance;
    public string placementId = "YOUR_PLACEMENT_ID";
    public bool isLoaded;
    InterstitialAd interstitialAd;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        LoadInterstitial();
    }

    public void LoadInterstitial()
    {
        interstitialAd = new InterstitialAd(placementId);
        interstitialAd.Register(gameObject);
        interstitialAd.InterstitialAdDidLoad = delegate () { isLoaded = true; };
        interstitialAd.InterstitialAdDidFailWithError = delegate (string error) { Debug.Log("Interstitial ad failed to load with error: " + error); };
        interstitialAd.LoadAd();
    }

    public void ShowInterstitial()
    {
        if (isLoaded)
        {
            interstitialAd.Show();
            isLoaded = false;
            LoadInterstitial();
        }
    }
}
