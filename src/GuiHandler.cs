/*
 * Connects the on-screen buttons to the bike. Press and release handlers set BikeControl's
 * acceleration and nitro inputs, the camera button asks BikeCamera to switch view, and Update
 * copies Game's running score into a text field each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuiHandler : MonoBehaviour {

    private BikeControl bikeControl;
    private BikeCamera bikeCamera;

    private Text gameScoreText;

    private Game game;

	// Use this for initialization
	void Start () {
        bikeControl = GameObject.Find("Motorbike2").GetComponent<BikeControl>();
        bikeCamera = Camera.main.GetComponent<BikeCamera>();

        gameScoreText = GameObject.Find("GameScoreText").GetComponent<Text>();

        game = GameObject.Find("Game").GetComponent<Game>();
	}
	
	// Update is called once per frame
	void Update () {
        gameScoreText.text = game.score.ToString();
	}

    public void OnAccelerateDown()
    {
        // 1 accelerates and -1 brakes; releasing either button sets the input back to 0.
        bikeControl.accelInput = 1;
    }

    public void OnAccelerateUp()
    {
        bikeControl.accelInput = 0;
    }

    public void OnBrakeDown()
    {
        bikeControl.accelInput = -1;
    }

    public void OnBrakeUp()
    {
        bikeControl.accelInput = 0;
    }

    public void OnNitroDown()
    {
        bikeControl.nitroInput = true;
    }

    public void OnNitroUp()
    {
        bikeControl.nitroInput = false;
    }

    public void OnChangeCamera()
    {
        bikeCamera.SwitchCamera();
    }
}
