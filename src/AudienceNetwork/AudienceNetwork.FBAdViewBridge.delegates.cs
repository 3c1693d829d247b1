using System;

namespace AudienceNetwork {
    /// <summary>
    /// Delegate for success instantiation of the empty bridge class for the ad view.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBAdViewBridgeCallback();

    /// <summary>
    /// Delegate for instantiation failure of the empty bridge class for the ad view.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBAdViewBridgeErrorCallback( string error );

    //! The callback type for ad view request related events.
    internal delegate void FBAdViewBridgeExternalCallback( int uniqueId );           

    //! Callback type for ad view request related events with error.
    internal delegate void FBAdViewBridgeErrorExternalCallback( int uniqueId , string error ); 
}
