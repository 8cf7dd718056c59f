/*
 * Acts as a loading screen that requests an interstitial, shows it once loaded and moves to scene
 * 1, or moves there anyway after ten seconds.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
	private bool interstitialShown;
	private InterstitialAd interstitial;

	private float startTime;

	void Start()
	{
		interstitial = MyInterstitial.RequestInterstitial();
		startTime = Time.time;
	}

	void Update()
	{
		if (!interstitialShown && interstitial.IsLoaded())
		{
			interstitialShown = true;
			interstitial.Show();
			Application.LoadLevel(1);
		}

		// The ten seconds are counted from Start.
		if (Time.time - startTime > 10.0f)
		{
			// Failed to load the add, continue without.
			Application.LoadLevel(1);
		}
	}
}
