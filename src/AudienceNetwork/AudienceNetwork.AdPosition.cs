namespace AudienceNetwork {
    /// <summary>
    /// The banner ad position placement enumeration type.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// CUSTOM is 0 and so is the default. Reordering changes the numeric values.
        /// </summary>
        CUSTOM,
        TOP,
        BOTTOM,
    };
}
