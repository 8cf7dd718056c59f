/*
 * Spins the object about its local up axis at factor degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	public float factor = 1f;

	void Start()
	{

	}

	void Update()
	{
		transform.rotation *= Quaternion.AngleAxis(Time.deltaTime * factor, Vector3.up);
	}
}
