// Stand-in for the vehicle package's camera controller (not the package itself): it holds the
// target and the follow settings that the scripts set, and moves nothing.
using UnityEngine;

namespace EVP {

	public class VehicleCameraController : MonoBehaviour {
		public Transform target;
		public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings ();

		public class SmoothFollowSettings {
			public float distance = 10;
			public float height = 5;
		}
	}
}
