namespace GoogleMobileAds.Api {

	/** <summary>User gender used for ad targeting.</summary> */
	public enum Gender {
		/// <summary>
		/// Unknown comes first, so it is the enum's default value, 0.
		/// </summary>
		Unknown,
		Male,
		Female
	};

	/** <summary>Native ad formats.</summary> */
	public enum NativeAdType {
		CustomTemplate
	};
}
