// Stand-in for the Unity engine (not the engine itself): time, saved settings, application,
// input, logging, physics and rendering components, and the web request.
using System;
using System.Collections.Generic;
using System.Net.Http;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		// Scaled length of the current frame.
		public static float deltaTime;
		public static int frameCount;
		internal static double now;

		// Scaled seconds since the start.
		public static float time { get { return (float)now; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	// OpenURL and Quit are recorded in Host and logged, not performed.
	public static class Application {
		public static void LoadLevel (int index) {
			SceneManager.LoadScene (index);
		}

		public static void LoadLevel (string name) {
			SceneManager.LoadScene (name);
		}

		public static void OpenURL (string url) {
			Host.openedURLs.Add (url);
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit () {
			Host.quitCalled = true;
			Debug.Log ("Quit");
		}
	}

	public class AudioListener : Behaviour {
		public static bool pause;
	}

	public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { None, Escape, LeftControl }

	// Keys held are set by the host in Host.keysHeld.
	public static class Input {
		public static bool GetKey (KeyCode key) {
			return Host.keysHeld.Contains (key);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal Type type;

		public RequireComponent (Type requiredComponent) {
			type = requiredComponent;
		}
	}

	public class Sprite : Object {
	}

	// Waits that many seconds of scaled time.
	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// A real HTTP GET, done by the time the coroutine that yields it resumes; HttpClient's proxy
	// settings apply. bytesDownloaded is 0 when the request fails.
	public class WWW {
		public bool isDone;
		public int bytesDownloaded;

		public WWW (string url) {
			try {
				using (HttpClient client = new HttpClient ()) {
					client.Timeout = TimeSpan.FromSeconds (10);
					bytesDownloaded = client.GetByteArrayAsync (url).GetAwaiter ().GetResult ().Length;
				}
			} catch (Exception e) {
				Debug.Log ("WWW " + url + ": " + e.Message);
			}
			isDone = true;
		}
	}

	public class Material {
		public Color color = Color.white;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string name, Vector2 value) {
			offsets[name] = value;
		}

		public Vector2 GetTextureOffset (string name) {
			Vector2 value;
			offsets.TryGetValue (name, out value);
			return value;
		}
	}

	// Each renderer has its own material.
	public class Renderer : Component {
		Material own;

		public Material material {
			get {
				if (own == null)
					own = new Material ();
				return own;
			}
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	// The other object in a trigger message is the collider's gameObject, with its tag.
	public class Collider : Component {
	}

	public class Collider2D : Component {
	}

	public class Collision {
		public GameObject gameObject { get; private set; }

		public Collision (GameObject other) {
			gameObject = other;
		}
	}
}
