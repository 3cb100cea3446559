// Stand-in for the traffic system package (not the package itself), written from the calls of
// TSEventTriggerSuddenBrake: an event trigger over a manager's lanes of points, and the traffic
// car's AI, navigation and driving inputs.
using System;
using UnityEngine;

public class TSEventTrigger : MonoBehaviour {
	public bool isTriggered;
	public bool spawnCarOnStartingPoint = true;
	public TSMainManager manager;
	public TSLanePoint startingPoint = new TSLanePoint ();
	// The car that reserved the starting point, and its navigation, found at run time.
	[NonSerialized] public TSTrafficAI tAI;
	[NonSerialized] public TSNavigation nav;

	public virtual void Awake () {
		InitializeMe ();
	}

	public virtual void InitializeMe () {
	}

	public void DisableCarAI () {
		tAI.enabled = false;
		nav.enabled = false;
	}

	public void EnableCarAI () {
		tAI.enabled = true;
		nav.enabled = true;
	}
}

public class TSLanePoint {
	public int lane;
	public int point;
}

public class TSMainManager : MonoBehaviour {
	public TSLane[] lanes;
}

public class TSLane {
	public TSPoint[] points;
}

public class TSPoint {
	// The car that has reserved this point, if any.
	public TSTrafficAI carwhoReserved;
}

public class TSTrafficAI : MonoBehaviour {
}

public class TSNavigation : MonoBehaviour {
}

public class TSSimpleCar : MonoBehaviour {
	public float steering, brake, throttle;
	public bool handBrake;

	// Keeps the driving inputs it was last given.
	public void OnAIUpdate (float steering, float brake, float throttle, bool handBrake) {
		this.steering = steering;
		this.brake = brake;
		this.throttle = throttle;
		this.handBrake = handBrake;
	}
}
