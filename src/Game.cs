/*
 * Runs the timed round: Update counts down from totalGameTime seconds, shows the time as m:ss,
 * requests an interstitial in the last 15 seconds and ends the round at zero. OnAirTimeEnd turns
 * air time into score, and GameOver stores that score in GameScore before loading the GameOver
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game : MonoBehaviour {
	public int score;

	private	Text scoreText;
    private Text timeText;
    private Animator animator;

    private float startTime;

    private GameScore gameScore;

    // Interstitial object
    private InterstitialOnTimeup interstitial;

    public int totalGameTime = 90;

	void Start () {
		// Keeps this object alive across scene loads; GameOverUI destroys it on restart.
		GameObject.DontDestroyOnLoad(GameObject.Find("DontDestroyOnLoad"));

		gameScore = GameObject.Find("GameScore").GetComponent<GameScore>();

		scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
		timeText = GameObject.Find("TimeText").GetComponent<Text>();
        animator = GameObject.Find("ScoreCanvas").GetComponent<Animator>();

        startTime = Time.time;

        interstitial = GameObject.Find("InterstitialOnTimeup").GetComponent<InterstitialOnTimeup>();
	}

    void Update()
    {
        // Truncates toward zero, e.g. 90 - 12.7 elapsed = 77.3 becomes 77, shown as 1:17.
        int totalSec = (int)(totalGameTime - (Time.time - startTime));
        int min = totalSec / 60;
        int sec = totalSec % 60;
        string str_sec = (sec >= 10) ? sec.ToString() : "0" + sec.ToString();

        timeText.text = min.ToString() + ":" + str_sec;

        // IsLoading turns true once an ad is requested, so the request is made only once.
        if (totalSec < 15 && !interstitial.IsLoading())
        {
            interstitial.PreloadInterstitial();
        }


        if (totalSec <= 0)
        {
            GameOver();
        }
    }

	public void OnAirTimeEnd(float duration)
	{
		if(duration > 1.8f)
		{
			// Only air time beyond 1.8 s counts, e.g. 2.3 s gives (int)(0.5 * 1.2 * 50) = 30,
			// times 100 = 3000.
			int addedScore = (int)((duration - 1.8f) * 1.2f * 50) * 100;
			score += addedScore;

			scoreText.text = addedScore.ToString();

			animator.SetTrigger("Scored");
		}
	}

	public void GameOver()
	{
		gameScore.value = score;  //Save score as global so that we can use it in another scene
		Application.LoadLevel("GameOver");
	}
}
