/*
 * Creates an interstitial for the ad unit and starts loading it with a default request. The caller
 * gets the ad back before loading completes, so it has to check IsLoaded before showing it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class MyInterstitial {

    public static InterstitialAd RequestInterstitial() 
    {
        string adUnitId = "YOUR_AD_UNIT_ID";
            		
         
        // Create an interstitial.
        InterstitialAd sInterstitial = new InterstitialAd(adUnitId);
        
        // Load an interstitial ad.
        AdRequest request = new AdRequest.Builder().Build();
        sInterstitial.LoadAd(request);

        return sInterstitial;
    }
}
