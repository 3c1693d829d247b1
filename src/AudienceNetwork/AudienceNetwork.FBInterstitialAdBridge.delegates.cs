using System;

namespace AudienceNetwork {
    /// <summary>
    /// Delegate for success instantiation of the empty bridge class for the interstitial.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBInterstitialAdBridgeCallback();

    /// <summary>
    /// Delegate for instantiation failure of the empty bridge class for the interstitial.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBInterstitialAdBridgeErrorCallback( string error );

    //! The callback type for interstitial request related events.
    internal delegate void FBInterstitialAdBridgeExternalCallback( int uniqueId );   

    //! Callback type for interstitial request related events with error.
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback( int uniqueId , string error ); 
}
