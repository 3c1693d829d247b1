using System;

namespace AudienceNetwork {
    /// <summary>
    /// Delegate for success instantiation of the empty bridge class for the native ad.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBNativeAdBridgeCallback();

    /// <summary>
    /// Delegate for instantiation failure of the empty bridge class for the native ad.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBNativeAdBridgeErrorCallback( string error );

    //! The callback type for native ad request related events.
    internal delegate void FBNativeAdBridgeExternalCallback( int uniqueId );         

    //! Callback type for native ad request related events with error.
    internal delegate void FBNativeAdBridgeErrorExternalCallback( int uniqueId , string error ); 
}
