using UnityEngine;

/// <summary>
/// Follows the bike from one of two views, changed with SwitchCamera.
/// </summary>
public class BikeCamera : MonoBehaviour
{
	public Transform target;

	// Offsets from the bike: behind and above it, then at the rider's eyes.
	public Vector3[] views = { new Vector3(0f, 3f, -6f), new Vector3(0f, 1.5f, 0.2f) };

	private int view;

	public void SwitchCamera()
	{
		view = (view + 1) % views.Length;
	}

	void Update()
	{
		transform.position = target.position + views[view];
	}
}
