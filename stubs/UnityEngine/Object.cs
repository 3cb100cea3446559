// Stand-in for the Unity engine (not the engine itself): objects, components and scripts.
// The frame loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in the engine, a destroyed object tests false, like null.
		public static implicit operator bool (Object o) {
			return (object)o != null && !o.destroyed;
		}

		/// <summary>
		/// Acts at once and calls no OnDestroy, unlike Unity, which destroys at the end of the
		/// frame and calls OnDestroy.
		/// </summary>
		public static void Destroy (Object o) {
			Component c = o as Component;
			if (c != null) {
				c.gameObject.components.Remove (c);
				c.destroyed = true;
			} else if (o is GameObject) {
				Host.Remove ((GameObject)o);
			}
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal int scene;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject () : this ("New Game Object") {
		}

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			Host.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Calls no OnEnable or OnDisable, unlike Unity; and deactivating only pauses the scripts'
		/// coroutines, which Unity stops.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
			if (value) {
				foreach (Component c in components.ToArray ())
					Host.Awake (c);
			}
		}

		public static GameObject Find (string name) {
			return Host.Find (name);
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T> () {
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T)
					found.Add ((T)(object)c);
			return found.ToArray ();
		}

		public Component GetComponent (Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		// Honours RequireComponent; a script without a parameterless constructor is made without
		// running any constructor, as the engine does.
		public Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			Component c;
			if (type.GetConstructor (Type.EmptyTypes) != null)
				c = (Component)Activator.CreateInstance (type);
			else
				c = (Component)RuntimeHelpers.GetUninitializedObject (type);
			Attach (c);
			Host.Awake (c);
			return c;
		}

		void Attach (Component c) {
			c.owner = this;
			// Copied once, unlike Unity, where a component's name is always its GameObject's
			// current name.
			c.name = name;
			if (c is Behaviour)
				((Behaviour)c).enabled = true;
			if (c is MonoBehaviour) {
				((MonoBehaviour)c).routines = new List<Host.Routine> ();
				((MonoBehaviour)c).invokes = new List<Host.Routine> ();
			}
			components.Add (c);
		}

		// Calls the method of that name, private or public, on each script of this object; the
		// argument is passed only where the method takes one.
		public void SendMessage (string methodName, object value = null) {
			// A missing method is ignored here; in Unity the default RequireReceiver option logs
			// an error.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					Host.Call ((MonoBehaviour)c, methodName, value);
		}
	}

	public class Component : Object {
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public T GetComponent<T> () {
			return owner.GetComponent<T> ();
		}
	}

	// No parenting here: local and world values are the same.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		// Turns forward towards the target, with no roll.
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			if (d.magnitude < 1e-6f)
				return;
			d = d * (1f / d.magnitude);
			rotation = Quaternion.Euler (-(float)Math.Asin (d.y) * Mathf.Rad2Deg, (float)Math.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// Setting this calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal List<Host.Routine> routines;
		internal List<Host.Routine> invokes;
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) {
			Host.StartRoutine (this, routine);
		}

		public void StartCoroutine (string methodName, object value) {
			Host.StartRoutine (this, (IEnumerator)Host.Call (this, methodName, value));
		}

		public void Invoke (string methodName, float time) {
			Host.Routine r = new Host.Routine ();
			r.method = methodName;
			r.time = Time.now + time;
			invokes.Add (r);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}
}
