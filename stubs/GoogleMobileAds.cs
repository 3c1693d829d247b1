// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): not the ad network. A request
// fills while the device is online; showing a loaded ad writes a line on standard output, and the
// ad is not loaded again until it is requested again.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class Reward : EventArgs
    {
    }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = Application.internetReachability != NetworkReachability.NotReachable;
        public bool IsLoaded() => loaded;
        public void Destroy() => loaded = false;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob: interstitial shown");
        }
    }

    // One video for the app: watching it to the end rewards, then it closes.
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        bool loaded;

        public void LoadAd(AdRequest request, string adUnitId) => loaded = Application.internetReachability != NetworkReachability.NotReachable;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob: rewarded video shown");
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AdSize
    {
        public static readonly AdSize MediumRectangle = new AdSize();
    }

    public enum AdPosition { Center }

    public class NativeExpressAdView
    {
        bool loaded;
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) => loaded = Application.internetReachability != NetworkReachability.NotReachable;
        public void Show()
        {
            if (loaded) Console.WriteLine("AdMob: native ad shown");
        }
        public void Destroy()
        {
            if (loaded) Console.WriteLine("AdMob: native ad removed");
            loaded = false;
        }
    }
}
