/*
 * Turns this object each frame to face away from target, comparing local positions only.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour {
	public Transform target;
	
	void Update ()
	{
		Vector3 position = transform.localPosition - target.localPosition;
		Quaternion rotation = Quaternion.LookRotation(position);
		transform.localRotation = rotation;
	}
}
