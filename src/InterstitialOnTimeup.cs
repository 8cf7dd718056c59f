/*
 * Holds one interstitial ad across scenes: Game requests it near time-up, and GameOverUI shows it
 * on restart if it has finished loading.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InterstitialOnTimeup : MonoBehaviour {

    private InterstitialAd interstitial;

    public void PreloadInterstitial()
    {
        interstitial = MyInterstitial.RequestInterstitial();
    }

    public bool IsLoading()
    {
        // True once a request was made, whether or not loading has finished.
        return interstitial != null;
    }

    public void Show()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }


}
