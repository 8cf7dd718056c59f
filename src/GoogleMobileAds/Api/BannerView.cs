/*
 * Wraps an ad client for one banner: the constructor creates an AdClient with this view as its
 * listener and hands it the unit id, size and position, and the other calls pass straight through
 * to it. Of the listener notifications, only a finished load is passed on, as the AdLoaded event;
 * the rest are dropped.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad at the top or the bottom of the screen. Its client tells it when the ad has loaded.
    /// </summary>
    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        public event EventHandler<EventArgs> AdLoaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new AdClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }

        void IAdListener.FireAdLoaded()
        {
            if (AdLoaded != null)
            {
                // The event is raised only when something has subscribed; with the AdClient shown,
                // this happens inside LoadAd, so handlers must be attached before LoadAd is
                // called.
                AdLoaded(this, EventArgs.Empty);
            }
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
        }

        void IAdListener.FireAdOpened()
        {
        }

        void IAdListener.FireAdClosing()
        {
        }

        void IAdListener.FireAdClosed()
        {
        }

        void IAdListener.FireAdLeftApplication()
        {
        }
    }
}
