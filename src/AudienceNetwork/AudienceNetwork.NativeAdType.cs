namespace AudienceNetwork
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    internal enum NativeAdType {

        /// <summary>
        /// Used for Native Ad.
        /// </summary>
        NativeAd,

        /// <summary>
        /// Value 1. NativeAd is 0 and the default.
        /// </summary>
        NativeBannerAd,
    }
}
