namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implicit values follow declaration order: Failure 0, Success 1, Cancelled 2, InvalidProduct
    /// 3. Reordering changes them.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure to process the in-app purchase.
        /// </summary>
        Failure,

        /// <summary>
        /// Product was successfully purchased and the in-game price points were rewarded.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Invalid product.
        /// </summary>
        InvalidProduct
    }
}
