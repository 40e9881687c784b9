/*
 * Describes a custom in-app purchase given to the game: it exposes the product ID and takes back
 * the outcome as a PurchaseResolutionType value.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID of the result.
        /// </summary>
        /// <value>The product ID of the result.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of an in-app purchase. Must be called by developer.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
