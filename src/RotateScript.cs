using UnityEngine;

public class RotateScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 90 degrees per second about local z, whatever the frame rate.
		gameObject.transform.Rotate (0,0,90*Time.deltaTime*1f);
	}
}
