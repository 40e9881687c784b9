namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Possible resolutions of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// An in-app purchase caused a failure.
        /// </summary>
        Failure,

        /// <summary>
        /// An in-app purchasew was successfully made.
        /// </summary>
        Success,

        /// <summary>
        /// An in-app purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// An invalid custom in-app product was found.
        /// </summary>
        InvalidProduct,
    }
}
