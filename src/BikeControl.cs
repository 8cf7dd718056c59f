using UnityEngine;

/// <summary>
/// Drives the bike forward from GuiHandler's buttons, and tells BikeHooks when it leaves the ground
/// and when it lands.
/// </summary>
public class BikeControl : MonoBehaviour
{
	// 1 for throttle, -1 for brake and 0 for neither.
	public float accelInput;
	public bool nitroInput;
	public float acceleration = 10f;

	private float speed;

	void Update()
	{
		// Nitro doubles the acceleration. Braking stops the bike but never drives it backwards.
		speed += accelInput * acceleration * (nitroInput ? 2f : 1f) * Time.deltaTime;
		if (speed < 0f)
		{
			speed = 0f;
		}

		transform.position += new Vector3(0f, 0f, speed * Time.deltaTime);
	}

	void OnCollisionExit()
	{
		GetComponent<BikeHooks>().OnAirTimeStart();
	}

	void OnCollisionEnter()
	{
		GetComponent<BikeHooks>().OnAirTimeEnd();
	}
}
