// The start: does the Unity player's part. It builds each scene's objects in code, as the scene
// files would, loads scene 0 and runs frames of 0.02 s while it reads commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Every frame advances the clock by this fixed step, so a wait of s seconds runs s / 0.02
	/// frames.
	/// </summary>
	const double frame = 0.02;

	public static void Main(string[] args)
	{
		// Start runs first because it resets the screen to 480 at 160 dpi; the options read below
		// then override those defaults.
		Start();
		int option = Array.IndexOf(args, "-screen-height");
		if (option >= 0)
		{
			// The option's value is the next argument, as in -screen-height 1920.
			Screen.height = int.Parse(args[option + 1]);
		}
		option = Array.IndexOf(args, "-screen-dpi");
		if (option >= 0)
		{
			Screen.dpi = float.Parse(args[option + 1], CultureInfo.InvariantCulture);
		}
		string line;
		// Reading stops at the end of input, or once Step reports that the game has quit.
		while ((line = Console.ReadLine()) != null && Step(line))
		{
		}
	}

	/// <summary>
	/// A fresh run: ads fill again, the screen is 480 high at 160 dpi and scene 0 is loaded.
	/// </summary>
	public static void Start()
	{
		AdClient.fill = true;
		Screen.height = 480;
		Screen.dpi = 160;
		SceneManager.Start(("Loading", BuildLoading), ("MainMenu", BuildMainMenu), ("Game", BuildGame), ("GameOver", BuildGameOver));
	}

	/// <summary>
	/// Carries out one command, and tells whether the game still runs.
	/// </summary>
	public static bool Step(string line)
	{
		// The line splits only at the first space, so the argument may hold spaces, as in "show
		// Main Camera"; with no space, arg is null.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "wait":
				return Wait(arg);
			case "click":
				// The click runs inside one frame, after new scripts get Start and before any
				// Update. It calls the public method named by arg on the first live script that
				// has one; if no script has it, the frame still runs.
				return SceneManager.Frame(frame, null, () =>
				{
					MonoBehaviour script = GameObject.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(arg) != null);
					if (script != null)
					{
						script.GetType().GetMethod(arg).Invoke(script, null);
					}
				});
			case "key":
				// Enum.Parse needs the exact key name, such as Space or Escape; the key counts as
				// down for this one frame only.
				return SceneManager.Frame(frame, Enum.Parse<KeyCode>(arg));
			case "jump":
				// A jump is faked by messaging the bike: leaving the ground, waiting the given
				// time, then landing, so the air time equals the wait.
				GameObject.Find("Motorbike2").SendMessage("OnCollisionExit");
				bool running = Wait(arg);
				GameObject.Find("Motorbike2").SendMessage("OnCollisionEnter");
				return running;
			case "show":
				Show(arg);
				return true;
			case "nofill":
				AdClient.fill = false;
				return true;
		}
		// An unknown command is reported and ignored, and the game keeps running.
		Console.WriteLine("unknown command: " + line);
		return true;
	}

	static bool Wait(string seconds)
	{
		// The count is rounded: 0.1 s gives 5 frames and 2.8 s gives 140. Math.Round sends halves
		// to even, so 0.01 s gives 0 frames.
		for (int i = (int)Math.Round(double.Parse(seconds, CultureInfo.InvariantCulture) / frame); i > 0; i--)
		{
			// A frame that ends with a quit stops the wait at once, and the quit is passed on as
			// the end of the run.
			if (!SceneManager.Frame(frame))
			{
				return false;
			}
		}
		return true;
	}

	static void Show(string name)
	{
		// With no name, every Text on a live object is listed as "name: text".
		if (name == null)
		{
			foreach (Text text in GameObject.FindObjectsOfType<Text>())
			{
				Console.WriteLine(text.gameObject.name + ": " + text.text);
			}
			return;
		}
		Transform shown = GameObject.Find(name).transform;
		Vector3 p = shown.position;
		Quaternion r = shown.rotation;
		// Positions print with two decimals and rotation parts with three, in invariant culture,
		// so the output matches on any locale.
		string line = string.Format(CultureInfo.InvariantCulture, "{0} at ({1:F2}, {2:F2}, {3:F2}) turned ({4:F3}, {5:F3}, {6:F3}, {7:F3})", name, p.x, p.y, p.z, r.x, r.y, r.z, r.w);
		Camera camera = shown.GetComponent<Camera>();
		// An object with a Camera also prints the camera's viewport rect.
		if (camera)
		{
			Rect v = camera.rect;
			line += string.Format(CultureInfo.InvariantCulture, " viewing (x:{0:F3}, y:{1:F3}, width:{2:F3}, height:{3:F3})", v.x, v.y, v.width, v.height);
		}
		Console.WriteLine(line);
	}

	static void BuildLoading()
	{
		new GameObject("Loading").AddComponent<Loading>();
	}

	static void BuildMainMenu()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0f, 1f, -4f);
		camera.AddComponent<Camera>();
		GameObject bike = new GameObject("MenuBike");
		bike.transform.position = new Vector3(2f, 0f, 0f);
		bike.AddComponent<Rotate>().factor = 30f;
		// Both objects exist before the camera gets the bike as its LookAt target; the bike's
		// Rotate turns it with factor 30.
		camera.AddComponent<LookAt>().target = bike.transform;
		new GameObject("MainMenuUI").AddComponent<MainMenuUI>();
		new GameObject("InterstitialOnStartup").AddComponent<InterstitialOnStartup>();
		new GameObject("Quit").AddComponent<Quit>();
	}

	static void BuildGame()
	{
		new GameObject("Game").AddComponent<Game>();
		// Load spares an object only when its root is marked kept, so these two children live or
		// die with this parent.
		Transform kept = new GameObject("DontDestroyOnLoad").transform;
		new GameObject("GameScore").AddComponent<GameScore>().transform.parent = kept;
		new GameObject("InterstitialOnTimeup").AddComponent<InterstitialOnTimeup>().transform.parent = kept;
		new GameObject("ScoreText").AddComponent<Text>();
		new GameObject("TimeText").AddComponent<Text>();
		new GameObject("ScoreCanvas").AddComponent<Animator>();
		new GameObject("GameScoreText").AddComponent<Text>();
		GameObject bike = new GameObject("Motorbike2");
		bike.AddComponent<BikeControl>();
		bike.AddComponent<BikeHooks>();
		GameObject camera = new GameObject("Main Camera");
		// BannerAd is handed the scene's camera and the placeholder unit id that the tests match
		// in the printed banner lines.
		BannerAd banner = new GameObject("BannerAd").AddComponent<BannerAd>();
		banner.mainCamera = camera.AddComponent<Camera>();
		camera.AddComponent<BikeCamera>().target = bike.transform;
		banner.bannerAdUnitId = "YOUR_BANNER_AD_UNIT_ID";
		banner.adPosition = AdPosition.Bottom;
		new GameObject("GuiHandler").AddComponent<GuiHandler>();
		new GameObject("CaptureScreenshot").AddComponent<CaptureScreenshot>();
	}

	static void BuildGameOver()
	{
		new GameObject("GameOverUI").AddComponent<GameOverUI>();
		new GameObject("YourScore").AddComponent<Text>();
		new GameObject("BestScore").AddComponent<Text>();
	}
}
