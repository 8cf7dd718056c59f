/*
 * Requests an interstitial at startup and keeps this object across scene loads, then shows the ad
 * on the first frame it reports loaded.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class InterstitialOnStartup : MonoBehaviour
{
	private bool interstitialShown;
	private InterstitialAd interstitial;

	void Start()
	{
		DontDestroyOnLoad(gameObject);
		interstitial = MyInterstitial.RequestInterstitial();
	}

	void Update()
	{
		if (!interstitialShown && interstitial.IsLoaded())
		{
			interstitial.Show();
			interstitialShown = true;

			// Destroying the object stops the per-frame polling.
			Destroy(gameObject);
		}
	}
}
