/*
 * Carries the message of a failed ad load to AdFailedToLoad's handlers.
 */
namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : System.EventArgs
    {
        public string Message { get; set; }
    }
}
