namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A generic processor for custom Billing in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Process an in-app purchase.
        /// </summary>
        /// <param name="purchase">The purchase that was initiated by an in-app purchase ad.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
