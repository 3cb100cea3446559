/*
 * Follows a target from behind, easing the camera's yaw and height toward the target's instead of
 * snapping to them.
 */
using UnityEngine;

public class camposition : MonoBehaviour {

	public bool campostion;
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Runs after all Update calls, so the target has already moved this frame when the camera
	/// places itself.
	/// </summary>
	void LateUpdate () 
	{
		if( !target )
			return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// The lerp factor is damping times frame time: at 3 and 0.02 s, 0.06 of the remaining
		// angle is closed per frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Distance behind the target along the damped angle, at the damped height.
		transform.position = target.position - Quaternion.Euler (0, currentRotationAngle, 0) * Vector3.forward * distance;
		transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
		transform.LookAt (target);
	}
	
	void campositio()
	{
		if (campostion == true) {

			distance=3.0f;
			height=15.0f;
			
			campostion=false;
		} else if (campostion == false) {

			distance=8.0f;
			height=3.5f;
			campostion=true;
		}
	}

}
