/*
 * Shows the finished round's score and the best score, reading the score from the GameScore object
 * carried over from the game scene and raising the stored best in PlayerPrefs when it is beaten.
 * Restart shows the interstitial, drops the carried-over object and loads scene index 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverUI : MonoBehaviour {
	private Text yourScoreText;
	private Text bestScoreText;
	// Use this for initialization
	void Start () {
		yourScoreText = GameObject.Find ("YourScore").GetComponent<Text>();
		bestScoreText = GameObject.Find ("BestScore").GetComponent<Text>();

		GameObject gameScoreObj = GameObject.Find("GameScore");
		if(gameScoreObj != null) 
		{
			GameScore gameScore = gameScoreObj.GetComponent<GameScore>();
			int yourScore = gameScore.value;
			// GetInt returns 0 when no best is stored yet, so any positive first score becomes the
			// best.
			int bestScore = PlayerPrefs.GetInt("BestScore");

			if(yourScore > bestScore)
			{
				bestScore = yourScore;
				PlayerPrefs.SetInt("BestScore", bestScore);
			}

			yourScoreText.text = yourScore.ToString();
			bestScoreText.text = bestScore.ToString();
		}

	}

	public void OnRestart()
	{
        InterstitialOnTimeup interstitial = GameObject.Find("InterstitialOnTimeup").GetComponent<InterstitialOnTimeup>();
        interstitial.Show();


        GameObject.Destroy(GameObject.Find("DontDestroyOnLoad"));
		Application.LoadLevel(2);
	}

	public void OnRateApp()
	{
		Application.OpenURL("market://details?id=com.quanero.motocross");
	}

}
