/*
 * Xunit tests drive the whole game through Program.Step, with the same commands the player reads,
 * and check the console output and the objects afterwards. The constructor redirects the console
 * and restarts the run, so each test begins in scene 0 with ads filling, a 480-high screen and
 * empty prefs. Play clears the captured text before running its commands, so each call returns
 * only what those commands printed. ToGame brings a test to the freshly loaded Game scene by way
 * of the menu.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, since the engine's state is static: each test starts a fresh run.
public class GameTests
{
	const string Interstitial = "interstitial YOUR_AD_UNIT_ID shows\n";
	const string RateApp = "opens market://details?id=com.quanero.motocross\n";
	StringWriter output = new StringWriter();

	public GameTests()
	{
		Console.SetOut(output);
		Program.Start();
	}

	string Play(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
		{
			Program.Step(line);
		}
		return output.ToString();
	}

	// The Game scene, loaded but not yet run.
	void ToGame()
	{
		// Five frames are enough to leave Loading for the menu when an ad fills; the click then
		// loads Game at the end of its frame.
		Play("wait 0.1", "click OnStartGame");
	}

	static string Shown(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	static Transform Place(string name)
	{
		return GameObject.Find(name).transform;
	}

	[Fact]
	public void LoadingShowsTheAdThenTheMenu()
	{
		Assert.StartsWith(Interstitial + "scene 1 MainMenu\n", Play("wait 0.02"));
	}

	[Fact]
	public void LoadingWithoutAnAdOpensTheMenuAfterTenSeconds()
	{
		// 9.98 s is 499 frames, just short of ten seconds; 0.1 s more crosses the ten-second mark.
		Assert.DoesNotContain("scene 1", Play("nofill", "wait 9.98"));
		Assert.Equal("scene 1 MainMenu\n", Play("wait 0.1"));
	}

	[Fact]
	public void StartupAdShowsOnceThenItsObjectIsGone()
	{
		Play("wait 0.02");
		Assert.Equal(Interstitial, Play("wait 1"));
		Assert.False(GameObject.Find("InterstitialOnStartup"));
	}

	[Fact]
	public void StartupAdWaitingOutlivesTheLoad()
	{
		Play("nofill", "wait 10.1", "click OnStartGame");
		Assert.True(GameObject.Find("InterstitialOnStartup") && GameObject.Find("Game"));
	}

	[Fact]
	public void MainMenuRatesTheAppAndStartsTheGame()
	{
		Play("wait 0.1");
		Assert.Equal(RateApp + "scene 2 Game\n", Play("click OnRateApp", "click OnStartGame"));
	}

	[Fact]
	public void BannerShowsInTheGameOnlyAndTheCameraLeavesRoomForIt()
	{
		ToGame();
		// On a 480-pixel screen a bottom banner takes 61 pixels, and 61 / 480 = 0.127, so the
		// viewport starts there and keeps the rest, 0.873.
		Assert.Equal("banner YOUR_BANNER_AD_UNIT_ID shows at the Bottom\nMain Camera at (0.00, 3.00, -6.00) turned (0.000, 0.000, 0.000, 1.000) viewing (x:0.000, y:0.127, width:1.000, height:0.873)\n",
			Play("wait 0.02", "show Main Camera"));
		Assert.Contains("scene 3 GameOver\nbanner YOUR_BANNER_AD_UNIT_ID hides\n", Play("wait 90"));
		Assert.False(GameObject.Find("BannerAd"));
	}

	/// <summary>
	/// taken is the banner height in pixels; an empty unit id gives no banner, so the camera keeps
	/// the full screen.
	/// </summary>
	[Theory]
	[InlineData(400, 160, AdPosition.Top, "x", 39)]
	[InlineData(720, 160, AdPosition.Bottom, "x", 61)]
	[InlineData(721, 160, AdPosition.Top, "x", 110)]
	[InlineData(1920, 480, AdPosition.Bottom, "x", 183)]
	[InlineData(480, 160, AdPosition.Bottom, "", 0)]
	public void BannerHeightFollowsTheScreenAndItsPosition(int height, float dpi, AdPosition position, string id, int taken)
	{
		Screen.height = height;
		Screen.dpi = dpi;
		ToGame();
		BannerAd banner = GameObject.Find("BannerAd").GetComponent<BannerAd>();
		banner.adPosition = position;
		banner.bannerAdUnitId = id;
		Assert.Equal(taken > 0, Play("wait 0.02").Contains("banner"));
		// A top banner leaves y at 0 and only cuts the height; a bottom banner also raises y by
		// the same fraction.
		Assert.Equal(position == AdPosition.Top ? 0f : (float)taken / height, Camera.main.rect.y, 4);
		Assert.Equal(1f - (float)taken / height, Camera.main.rect.height, 4);
	}

	[Fact]
	public void RoundCountsDownThenHandsTheScoreToGameOver()
	{
		ToGame();
		// After 0.4 s of the 90 s round, the clock reads 1:29.
		Play("wait 0.4");
		Assert.Equal("1:29", Shown("TimeText"));
		Assert.DoesNotContain("GameOver", Play("wait 88.5"));
		// The score is set directly, just before time runs out, to check that GameOver shows it.
		GameObject.Find("Game").GetComponent<Game>().score = 700;
		Assert.Contains("scene 3 GameOver", Play("wait 0.2"));
		Assert.Equal("700", Shown("YourScore"));
	}

	[Fact]
	public void LongJumpScoresAndShortOneDoesNot()
	{
		ToGame();
		Play("wait 0.02");
		// A 2.8 s jump (140 frames) scores 6000 and plays the Scored trigger; a 1.8 s jump prints
		// nothing and leaves the score alone.
		Assert.Equal("ScoreCanvas plays Scored\n", Play("jump 2.8"));
		Assert.Equal("6000", Shown("ScoreText"));
		Assert.Equal("", Play("jump 1.8", "wait 0.02"));
		Assert.Equal("6000", Shown("GameScoreText"));
	}

	[Fact]
	public void RidingFollowsTheButtons()
	{
		ToGame();
		Play("click OnAccelerateDown", "wait 1");
		float z = Place("Motorbike2").position.z;
		Play("click OnNitroDown", "wait 1");
		// With acceleration 10, the first second covers about 5 units. Doubled acceleration in the
		// next second adds about 20 more, so z passes 4.5 times its first value.
		Assert.True(Place("Motorbike2").position.z > 4.5 * z, "nitro");
		// Braking at 10 per second brings a speed of about 30 to 0 within 3 s, so after 4 s the
		// bike stands still, and one more second leaves z unchanged.
		Play("click OnNitroUp", "click OnBrakeDown", "wait 4");
		z = Place("Motorbike2").position.z;
		Play("wait 1", "click OnChangeCamera", "wait 0.02");
		Assert.Equal(z, Place("Motorbike2").position.z);
		// The second view's offset puts the camera 1.5 above the bike, which stays at height 0.
		Assert.Equal(1.5f, Place("Main Camera").position.y);
	}

	[Theory]
	[InlineData("wait 0.02", Interstitial)]
	[InlineData("nofill", "")]
	public void RestartShowsTheTimeUpAdIfLoaded(string before, string shown)
	{
		ToGame();
		Play(before, "wait 90");
		// Restart shows the time-up ad only when one has loaded; with nofill it goes straight to
		// Game.
		Assert.Equal(shown + "scene 2 Game\n", Play("click OnRestart"));
	}

	[Fact]
	public void GameOverKeepsTheBestScoreAndRestartsAFreshRound()
	{
		ToGame();
		Play("wait 0.02", "jump 2.8", "wait 90");
		Assert.Equal("6000", Shown("BestScore"));
		Assert.StartsWith(RateApp, Play("click OnRateApp", "click OnRestart", "wait 0.4"));
		Assert.Equal("1:29", Shown("TimeText"));
		Play("jump 2.5", "wait 90");
		// A 2.5 s jump scores 4200, below the stored best of 6000, which therefore stays.
		Assert.Equal("4200", Shown("YourScore"));
		Assert.Equal("6000", Shown("BestScore"));
		Assert.StartsWith(Interstitial, Play("click OnRestart"));
	}

	[Fact]
	public void SpaceSavesNumberedScreenshots()
	{
		ToGame();
		Play("wait 0.02");
		// Each Space press is one frame and saves the next numbered file.
		Assert.Equal("saves Screenshot0.jpg\nsaves Screenshot1.jpg\n", Play("key Space", "key Space"));
		Assert.True(File.Exists("Screenshot1.jpg"));
	}

	[Fact]
	public void EscapeInTheMenuQuits()
	{
		Play("wait 0.1");
		// Escape in the menu ends the run, so Step returns false.
		Assert.False(Program.Step("key Escape"));
		Assert.EndsWith("shows\nquits\n", output.ToString());
	}

	[Fact]
	public void MenuBikeTurnsAndTheCameraFacesIt()
	{
		Play("wait 0.1");
		Quaternion before = Place("MenuBike").rotation;
		Play("wait 1");
		// Factor 30 turns the bike 30 degrees about the up axis over one second, compared here by
		// the y component.
		Assert.Equal((before * Quaternion.AngleAxis(30f, Vector3.up)).y, Place("MenuBike").rotation.y, 4);
		Quaternion q = Place("Main Camera").rotation;
		Vector3 to = Place("MenuBike").position, from = Place("Main Camera").position;
		double x = to.x - from.x, y = to.y - from.y, z = to.z - from.z, length = Math.Sqrt(x * x + y * y + z * z);
		// 2(xz+wy) and 2(yz−wx) are the x and y of the camera's rotated +z axis, and they must
		// match the unit direction to the bike.
		Assert.Equal(x / length, 2 * (q.x * q.z + q.w * q.y), 4);
		Assert.Equal(y / length, 2 * (q.y * q.z - q.w * q.x), 4);
	}
}
