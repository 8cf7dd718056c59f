// Stand-in for the ad network, which cannot be had here: it serves an ad to every request while
// fill is on, none while it is off, and prints what a player would see of the ads.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        public static bool fill = true;

        private IAdListener listener;
        private string adUnitId;
        private AdPosition position;
        private bool loaded;

        internal AdClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Here a load completes inside the call, and the listener fires before LoadAd returns,
        /// while no fill fires nothing at all; the real SDK loads over the network and reports a
        /// failed load too.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            if (fill)
            {
                loaded = true;
                if (listener != null)
                {
                    listener.FireAdLoaded();
                }
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            if (loaded)
            {
                Console.WriteLine("interstitial " + adUnitId + " shows");
                loaded = false;
            }
        }

        public void ShowBannerView()
        {
            if (loaded)
            {
                Console.WriteLine("banner " + adUnitId + " shows at the " + position);
            }
        }

        public void HideBannerView()
        {
            if (loaded)
            {
                Console.WriteLine("banner " + adUnitId + " hides");
            }
        }

        public void DestroyBannerView()
        {
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
