namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Templates specify how ads will be displayed, and how and which assets are returned.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Return custom native ads based on custom native templates.
        /// </summary>
        CustomTemplate
    }
}
