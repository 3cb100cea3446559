using UnityEngine;

public class barrelroll : MonoBehaviour {
	public GameObject barrel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Activates the assigned barrel only for Player-tagged colliders.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.tag.Equals ("Player")) {
			barrel.SetActive (true);
		}
	}
}
