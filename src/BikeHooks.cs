/*
 * Measures time in the air: OnAirTimeStart must come before OnAirTimeEnd, which passes the elapsed
 * seconds to the Game object.
 */
using UnityEngine;

public class BikeHooks : MonoBehaviour
{
	private float airTimeStart;

	private Game game;

	void Start()
	{
		game = GameObject.Find("Game").GetComponent<Game>();
	}

	public void OnAirTimeStart()
	{
		airTimeStart = Time.time;
	}

	public void OnAirTimeEnd()
	{
		float airTime = Time.time - airTimeStart;
		game.OnAirTimeEnd(airTime);
	}
}
