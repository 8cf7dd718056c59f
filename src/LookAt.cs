/*
 * Turns this object to face the target every frame, in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LookAt : MonoBehaviour
{
	public Transform target;

	void Update()
	{
		if (target)
		{
			transform.LookAt(target.position);
		}
	}
}
