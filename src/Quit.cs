/*
 * Quits the application on the frame Escape is pressed.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
