using UnityEngine;

public class movetoitween : MonoBehaviour {
	public GameObject model;
	public bool Collisionis;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// While the flag is set, a new RotateTo towards -88 on local z starts every frame.
		if (Collisionis == true) {
						iTween.RotateTo (model, iTween.Hash ("z", -88, "delay", .1, "speed", 3, "looptype", "none", "easetype", "easeinlinear", "islocal", true));
				}
	
}

		void OnTriggerStay(Collider col){
				if (col.tag.Equals ("Player")) {
						Collisionis = true;
				}
		}
		/// <summary>
		/// The player leaving clears the flag and swings the model back to 0.
		/// </summary>
		void OnTriggerExit(Collider col){
				if (col.tag.Equals ("Player")) {
						Collisionis = false;
						iTween.RotateTo (model, iTween.Hash ("z", 0, "delay", .1, "speed", 3, "looptype", "none", "easetype", "easeinlinear", "islocal", true));
				}
	
		}
}
