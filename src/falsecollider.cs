using UnityEngine;

public class falsecollider : MonoBehaviour {
	public GameObject lift_btn;
	public float lifts;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
		if (other.tag.Equals ("Player")) {
			lift_btn.SetActive(false);
			// Throws unless an object named lift carrying a lift component exists.
			GameObject.Find("lift").GetComponent<lift>().MovingUp=false;
		}
    }
}
