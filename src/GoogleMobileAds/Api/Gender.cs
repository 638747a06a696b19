namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender for use with targeting.
    /// </summary>
    public enum Gender
    {
        /// Gender is unknown.
        Unknown,

        /// Gender is male.
        Male,

        /// Gender is female.
        Female
    }
}
