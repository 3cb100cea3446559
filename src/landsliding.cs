/*
 * A Player contact shows the rocks; any collider staying inside shakes the camera by a random
 * offset up to ShakeIntensity, built on its last position.
 */
using UnityEngine;

public class landsliding : MonoBehaviour {

	public GameObject landslidingrocks;
	public GameObject rcccam;
	public Vector3 OriginalPos;
	public float ShakeIntensity = 1f;

	// Use this for initialization
	void Start () {
	
	}


	void Update () {
	}



	void OnTriggerStay(Collider other){

		if (other.tag.Equals ("Player")) 
		{
		landslidingrocks.SetActive(true);
		}

		OriginalPos = rcccam.transform.position;
			rcccam.transform.position = OriginalPos + Random.insideUnitSphere *ShakeIntensity ;
	}
}
