using UnityEngine;

/// <summary>
/// Turns each frame to point at its target, while it has one.
/// </summary>
public class RadarArrow : MonoBehaviour {

	public Transform target;

	void Update () {
		if (target)
			transform.LookAt (target);
	}
}
