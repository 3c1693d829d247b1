using System;

namespace AudienceNetwork {
    /// <summary>
    /// Delegate for success instantiation of the empty bridge class for the rewarded video.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBRewardedVideoAdBridgeCallback();

    /// <summary>
    /// Delegate for instantiation failure of the empty bridge class for the rewarded video.
    /// This delegate type ensures future consistency as we may pass more information in the future.
    /// </summary>
    public delegate void FBRewardedVideoAdBridgeErrorCallback( string error );

    //! Callback type for rewarded video related events.
    internal delegate void FBRewardedVideoAdBridgeExternalCallback( int uniqueId );         

    //! Callback type for rewarded video related events with error.
    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback( int uniqueId , string error ); 
}
