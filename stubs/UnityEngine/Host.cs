// Stand-in for the Unity engine (not the engine itself): the part the engine runs itself, here
// called by the host (a test or the example): the frame loop, the scene's objects, the scene
// file's part of filling script fields, and what the host sets or reads (keys held, URLs opened).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Host {
		internal class Routine {
			public IEnumerator body;
			public string method;
			public int frame;
			public double time;
		}

		static List<GameObject> objects = new List<GameObject> ();
		static Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo> ();
		static bool inFrame, dropPending;
		internal static int scene;

		public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode> ();
		public static List<string> openedURLs = new List<string> ();
		public static bool quitCalled;

		// A fresh start: no objects, scene 0 active, time 0 at scale 1, nothing saved.
		public static void Reset () {
			foreach (GameObject o in objects.ToArray ())
				Remove (o);
			SceneManager.active = new Scene (0, "0");
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Time.now = 0;
			Time.frameCount = 0;
			PlayerPrefs.DeleteAll ();
			AudioListener.pause = false;
			Screen.orientation = 0;
			Advertisement.ready = false;
			keysHeld.Clear ();
			openedURLs.Clear ();
			quitCalled = false;
		}

		// One frame of that length: Start once before a script's first Update, then FixedUpdate,
		// Update, the coroutines and Invokes that are due, and LateUpdate, on enabled scripts of
		// active objects in the order the objects were made.
		public static void Frame (float length) {
			Time.frameCount++;
			Time.deltaTime = length * Time.timeScale;
			Time.now += Time.deltaTime;
			inFrame = true;
			try {
				foreach (MonoBehaviour b in Scripts (true))
					if (!b.started) {
						b.started = true;
						Call (b, "Start", null);
					}
				foreach (MonoBehaviour b in Scripts (true))
					Call (b, "FixedUpdate", null);
				foreach (MonoBehaviour b in Scripts (true))
					Call (b, "Update", null);
				foreach (MonoBehaviour b in Scripts (false)) {
					foreach (Routine r in b.routines.ToArray ())
						if (Due (r))
							Step (b, r);
					foreach (Routine r in b.invokes.ToArray ())
						if (Due (r)) {
							b.invokes.Remove (r);
							Call (b, r.method, null);
						}
				}
				foreach (MonoBehaviour b in Scripts (true))
					Call (b, "LateUpdate", null);
			} finally {
				inFrame = false;
			}
			if (dropPending)
				DropOldScene ();
		}

		// Frames of frameLength for that many seconds.
		public static void Run (float seconds, float frameLength = 0.02f) {
			int frames = (int)Math.Round (seconds / frameLength);
			for (int i = 0; i < frames; i++)
				Frame (frameLength);
		}

		// The scene file's part: fills the script's empty serialized fields of GameObject or
		// component type, and arrays of them of the length given, with new objects named after the
		// field; a component field gets a new object carrying that component.
		public static void Fill (MonoBehaviour script, int arrayLength) {
			for (Type t = script.GetType (); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined (typeof(SerializeField), false)))
						continue;
					Type type = f.FieldType.IsArray ? f.FieldType.GetElementType () : f.FieldType;
					if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom (type))
						continue;
					if (!f.FieldType.IsArray) {
						if (f.GetValue (script) == null)
							f.SetValue (script, Make (type, f.Name));
						continue;
					}
					Array a = (Array)f.GetValue (script);
					if (a != null && a.Length > 0)
						continue;
					a = Array.CreateInstance (type, arrayLength);
					for (int i = 0; i < arrayLength; i++)
						a.SetValue (Make (type, f.Name + "[" + i + "]"), i);
					f.SetValue (script, a);
				}
		}

		static object Make (Type type, string name) {
			GameObject o = new GameObject (name);
			if (type == typeof(GameObject))
				return o;
			return o.GetComponent (type) ?? o.AddComponent (type);
		}

		internal static void Add (GameObject o) {
			o.scene = scene;
			objects.Add (o);
		}

		internal static void Remove (GameObject o) {
			o.destroyed = true;
			foreach (Component c in o.components)
				c.destroyed = true;
			objects.Remove (o);
		}

		internal static GameObject Find (string name) {
			foreach (GameObject o in objects)
				if (o.activeSelf && o.name == name)
					return o;
			return null;
		}

		// The old scene's objects, and with them their coroutines and Invokes, are dropped at the
		// end of the frame that loaded the new one, or at once outside a frame.
		internal static void SceneLoaded () {
			scene++;
			dropPending = true;
			if (!inFrame)
				DropOldScene ();
		}

		static void DropOldScene () {
			dropPending = false;
			foreach (GameObject o in objects.ToArray ())
				if (o.scene != scene)
					Remove (o);
		}

		static IEnumerable<MonoBehaviour> Scripts (bool enabledOnly) {
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b && o && o.activeSelf && (b.enabled || !enabledOnly))
						yield return b;
				}
		}

		internal static void Awake (Component c) {
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !b.awoken && b.gameObject.activeSelf) {
				b.awoken = true;
				Call (b, "Awake", null);
			}
		}

		internal static void StartRoutine (MonoBehaviour b, IEnumerator body) {
			Routine r = new Routine ();
			r.body = body;
			b.routines.Add (r);
			Step (b, r);
		}

		static bool Due (Routine r) {
			return Time.frameCount >= r.frame && Time.now >= r.time;
		}

		// Runs the coroutine to its next yield: null (and a finished WWW) waits one frame,
		// WaitForSeconds that much scaled time.
		static void Step (MonoBehaviour b, Routine r) {
			bool more;
			try {
				more = r.body.MoveNext ();
			} catch {
				b.routines.Remove (r);
				throw;
			}
			if (!more) {
				b.routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = Time.frameCount + 1;
			r.time = wait != null ? Time.now + wait.seconds : 0;
		}

		// Calls the script's method of that name, private or public, passing the argument only
		// where the method takes one; nothing when the script has no such method.
		internal static object Call (MonoBehaviour b, string name, object arg) {
			MethodInfo m = Method (b.GetType (), name, arg != null);
			if (m == null)
				return null;
			try {
				return m.Invoke (b, m.GetParameters ().Length == 1 ? new object[] { arg } : null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static MethodInfo Method (Type type, string name, bool withArg) {
			MethodInfo found;
			if (methods.TryGetValue ((type, name, withArg), out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1 && (found == null || (m.GetParameters ().Length == 1) == withArg))
						found = m;
			methods[(type, name, withArg)] = found;
			return found;
		}
	}
}
