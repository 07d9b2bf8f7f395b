namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender constants used when the AdRequest.Builder.SetGender method
    /// is called.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is value 0 and thus the default.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
