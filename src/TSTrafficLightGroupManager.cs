using UnityEngine;

/// <summary>
/// Only holds the two light durations; this class reads neither.
/// </summary>
public class TSTrafficLightGroupManager : MonoBehaviour {

	public float greenLightTime = 25f;		//set this with inspector
	public float yellowLightTime = 5f;		//set this with inspector
}
