using UnityEngine;

public class lift_switch : MonoBehaviour {

	public GameObject lift_btn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the lift button when the player enters; nothing here hides it again.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag.Equals("Player")){
			lift_btn.SetActive(true);
		}
	}
}
