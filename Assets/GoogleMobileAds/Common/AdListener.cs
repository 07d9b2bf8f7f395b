/*
 * Raises a banner's or an interstitial's six ad events for the client that drives it. The client
 * holds the ad as an IAdListener and calls a Fire method. That method invokes the matching event
 * with the ad as sender, and does nothing when no handler is attached. A failed load passes the
 * client's message in AdFailedToLoadEventArgs, and the other events carry EventArgs.Empty.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The events of a banner or an interstitial; the client calls a Fire method to raise each.
    /// </summary>
    public abstract class AdListener : IAdListener
    {
        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        /// <summary>
        /// These are implemented explicitly, so they can be called only through an IAdListener, not
        /// on a BannerView or an InterstitialAd.
        /// </summary>
        void IAdListener.FireAdLoaded()
        {
            Fire(AdLoaded);
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
            {
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
            }
        }

        void IAdListener.FireAdOpened()
        {
            Fire(AdOpened);
        }

        void IAdListener.FireAdClosing()
        {
            Fire(AdClosing);
        }

        void IAdListener.FireAdClosed()
        {
            Fire(AdClosed);
        }

        void IAdListener.FireAdLeftApplication()
        {
            Fire(AdLeftApplication);
        }

        private void Fire(EventHandler<EventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
