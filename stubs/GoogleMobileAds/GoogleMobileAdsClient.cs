// Stand-in for the ad network's SDK, which is not here: it prints each call, has no network, and
// serves a test ad that loads at once; a shown interstitial opens and closes at once, as there is no
// screen to dismiss it on.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class GoogleMobileAdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private string name;
        private bool loaded;

        public GoogleMobileAdsClient(IAdListener listener)
        {
            this.listener = listener;
        }

        private void Log(string call)
        {
            System.Console.WriteLine("Ads: " + name + " " + call);
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            name = "banner";
            Log("created at " + position);
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            name = "interstitial";
            Log("created");
        }

        public void LoadAd(AdRequest request)
        {
            Log("loaded a test ad");
            loaded = true;
            listener.FireAdLoaded();
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            Log("shown");
        }

        public void HideBannerView()
        {
            Log("hidden");
        }

        public void DestroyBannerView()
        {
            Log("destroyed");
        }

        public void ShowInterstitial()
        {
            Log("shown");
            loaded = false;
            listener.FireAdOpened();
            listener.FireAdClosing();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
            Log("destroyed");
        }
    }
}
