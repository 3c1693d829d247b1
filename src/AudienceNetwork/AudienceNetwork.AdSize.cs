namespace AudienceNetwork {
    /// <summary>
    /// The ad size enumeration for Banner and MREC ads.
    /// </summary>
    public enum AdSize {
        /// <summary>
        /// Names give the ad height: 50, 90 or 250. Order fixes the values 0..2.
        /// </summary>
        BANNER_HEIGHT_50,
        BANNER_HEIGHT_90,
        RECTANGLE_HEIGHT_250,
    };
}
