// Stand-in for the standard assets' cross-platform input (not the package itself): virtual
// buttons and axes that the host sets.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {

	public static class CrossPlatformInputManager {
		static Dictionary<string, int> pressed = new Dictionary<string, int> ();
		static Dictionary<string, float> axes = new Dictionary<string, float> ();

		// A press is seen during the next frame only.
		public static void SetButtonDown (string name) {
			pressed[name] = Time.frameCount + 1;
		}

		public static bool GetButtonDown (string name) {
			int frame;
			return pressed.TryGetValue (name, out frame) && frame == Time.frameCount;
		}

		public static void SetAxis (string name, float value) {
			axes[name] = value;
		}

		public static float GetAxis (string name) {
			float value;
			axes.TryGetValue (name, out value);
			return value;
		}
	}
}
