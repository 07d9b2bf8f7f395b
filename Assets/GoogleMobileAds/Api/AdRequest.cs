namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An ad request with no targeting.
    /// </summary>
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
