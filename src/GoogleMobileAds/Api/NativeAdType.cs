namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of supported native ad formats.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only native format.
        /// </summary>
        CustomTemplate,
    }
}
