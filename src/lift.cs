/*
 * Moves lift2 at speed units per second toward target while MovingUp holds, else toward
 * groundtarget.
 */
using UnityEngine;

public class lift : MonoBehaviour {
	public GameObject lift2;
	public bool MovingUp;
	public Transform target;
	public Transform groundtarget;
	public float speed = 0.2f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (MovingUp) {
			// MoveTowards stops on the target without overshoot; at speed 0.2 and 60 fps a step is
			// about 0.0033 units.
			float moveDistence = speed * Time.deltaTime;
			lift2.transform.position = Vector3.MoveTowards(lift2.transform.position,target.position,moveDistence);
		}else if(!MovingUp)
		{
			float moveDistence = speed * Time.deltaTime;
			lift2.transform.position = Vector3.MoveTowards(lift2.transform.position,groundtarget.position,moveDistence);
		}
	}


	public void lift_button()
	{
		MovingUp = true;

	}
}
