namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the possible ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Order matters if values are stored or passed as integers.
        /// </summary>
        Top,
        Bottom,
    }
}
