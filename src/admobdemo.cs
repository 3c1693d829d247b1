/*
 * Shows at most one medium-rectangle native express ad, centred on screen. Native first destroys
 * any view it made before, then creates, requests and shows a new one. RemoveNative destroys the
 * current view and forgets it, so a second call does nothing. Awake publishes the instance for
 * other scripts.
 */
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// The AdMob native ad shown over the pause pop-up.
/// </summary>
public class admobdemo : MonoBehaviour
{
    public static admobdemo instance;
    public string nativeAdUnitId = "YOUR_ADMOB_NATIVE_ID";
    NativeExpressAdView nativeExpressAdView;

    void Awake()
    {
        instance = this;
    }

    public void Native()
    {
        RemoveNative();
        nativeExpressAdView = new NativeExpressAdView(nativeAdUnitId, AdSize.MediumRectangle, AdPosition.Center);
        nativeExpressAdView.LoadAd(new AdRequest.Builder().Build());
        nativeExpressAdView.Show();
    }

    public void RemoveNative()
    {
        if (nativeExpressAdView != null)
        {
            nativeExpressAdView.Destroy();
            nativeExpressAdView = null;
        }
    }
}
