// Stand-in for the Audience Network plug-in's interstitial and rewarded video: not the ad network.
// A load fills while the device is online and calls back with the first commit's delegate types;
// showing writes a line on standard output, and a video reports complete.
using System;
using UnityEngine;

namespace AudienceNetwork
{
    public class InterstitialAd
    {
        public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
        public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
        bool loaded;

        public InterstitialAd(string placementId) { }
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            loaded = Application.internetReachability != NetworkReachability.NotReachable;
            if (loaded) InterstitialAdDidLoad?.Invoke(); else InterstitialAdDidFailWithError?.Invoke("No fill");
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Audience Network: interstitial shown");
        }
    }

    public class RewardedVideoAd
    {
        public FBRewardedVideoAdBridgeCallback RewardedVideoAdDidLoad, RewardedVideoAdComplete;
        public FBRewardedVideoAdBridgeErrorCallback RewardedVideoAdDidFailWithError;
        bool loaded;

        public RewardedVideoAd(string placementId) { }
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            loaded = Application.internetReachability != NetworkReachability.NotReachable;
            if (loaded) RewardedVideoAdDidLoad?.Invoke(); else RewardedVideoAdDidFailWithError?.Invoke("No fill");
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Audience Network: rewarded video shown");
            RewardedVideoAdComplete?.Invoke();
        }
    }
}
