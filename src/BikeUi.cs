using UnityEngine;

/// <summary>
/// Behaviour with no effect; Start and Update are empty.
/// </summary>
public class BikeUi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
