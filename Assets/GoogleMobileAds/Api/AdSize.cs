namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The size of a banner; a smart banner spans the screen's width.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();

        private AdSize()
        {
        }
    }
}
