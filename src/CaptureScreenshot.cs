/*
 * Saves a numbered screenshot each time Space is pressed, counting up from zero.
 */
using UnityEngine;

public class CaptureScreenshot : MonoBehaviour
{
	private int count;

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			Application.CaptureScreenshot(string.Format("Screenshot{0}.jpg", count++));
		}
	}
}
