using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Persists across scene loads and shrinks mainCamera to leave room for the banner. An empty
/// bannerAdUnitId disables it entirely.
/// </summary>
public class BannerAd : MonoBehaviour
{
	public string bannerAdUnitId;
	public AdPosition adPosition;
	public Camera mainCamera;

	private BannerView bannerView;

	void Start()
	{
		if (bannerAdUnitId != String.Empty)
		{
			this.bannerView = new BannerView(bannerAdUnitId, AdSize.SmartBanner, adPosition);
			AdRequest request = new AdRequest.Builder().Build();

			bannerView.AdLoaded += HandleAdLoaded;
			this.bannerView.LoadAd(request);
			bannerView.Show();

			// Kept alive across scene loads so OnLevelWasLoaded can decide whether to keep the
			// banner.
			DontDestroyOnLoad(gameObject);
		}
	}

	private void HandleAdLoaded(object sender, EventArgs e)
	{
		int bannerHeight = (int)(GetBannerHeight() * Screen.dpi / 160f);
		// The margin is 20/90 of the banner height. For example, 90 gives 20, and 50 gives 11
		// after truncation.
		int margin = (int)(20 * bannerHeight / 90f);

		if (adPosition == AdPosition.Top)
		{
			// Shrink the camera so the banner at the top of the screen stays free.
			float newHeight = 1f - (float)(bannerHeight + margin) / Screen.height;
			mainCamera.rect = new Rect(0f, 0f, 1f, newHeight);
		}
		else
		{
			// Shrink the camera so the banner at the bottom of the screen stays free.
			float newHeight = 1f - (float)(bannerHeight + margin) / Screen.height;
			mainCamera.rect = new Rect(0f, 1f - newHeight, 1f, newHeight);
		}
	}

	private int GetBannerHeight()
	{
		// Approximate banner heights in dp, chosen by screen height in dp (a dp is a pixel at 160 dpi).
		float dpHeight = Screen.height * 160f / Screen.dpi;
		if (dpHeight <= 400)
		{
			return 32;
		}
		else if (dpHeight > 400 && dpHeight <= 720)
		{
			return 50;
		}
		else
		{
			return 90;
		}
	}

	void OnLevelWasLoaded(int level)
	{
		// Only scene index 2 keeps this object and its banner.
		if (level != 2)
		{
			// Destroy the whole GameObject that carries this script
			Destroy(gameObject);

			if (bannerView != null)
			{
				bannerView.Hide();
				bannerView.Destroy();
			}
		}
	}
}
