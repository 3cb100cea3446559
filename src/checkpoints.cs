/*
 * Walks a chain of checkpoints on player contact: each hit hides the current one and shows the
 * next, and passing the last shows the parking spot.
 */
using UnityEngine;

public class checkpoints : MonoBehaviour {
	public GameObject[] checkpts;
	public GameObject Parkingpts,trigerinpnt;
	public int checkpointIndex;
	int j;
	float length;

	// Use this for initialization
	void Start () {
		length=checkpts.Length;
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider col)
    {
		if (col.tag.Equals ("Player")) {
			j= checkpointIndex + 1;
			if(checkpointIndex < length - 1){
			checkpts[j].SetActive(true);
			}
			checkpts[checkpointIndex].SetActive(false);
			checkpointIndex=j;
			// With 3 checkpoints the index reaches 3 only after the last is hidden.
			if(checkpointIndex == length)
			{
				Parkingpts.SetActive(true);
				trigerinpnt.SetActive(true);
			}
		}
    }
	
}
