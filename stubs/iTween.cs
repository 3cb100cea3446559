// Stand-in for the iTween tweening package (not the package itself), written from the scripts'
// calls: a tween is a component on the moved object, advanced by the frame loop in scaled time.
// Easing stays linear; "easetype" and "looptype" are accepted and not used.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear }

	string kind;
	Hashtable args;
	float elapsed, duration;
	bool running;
	Vector3 from, to;

	// Keys are read in any case.
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// To the x / y / z given, over "time" seconds or at "speed" units a second.
	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "move", args);
	}

	// To the angles given, at "speed" degrees a second or over "time" seconds.
	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotate", args);
	}

	// By the amounts given in whole turns, over "time" seconds.
	public static void RotateBy (GameObject target, Hashtable args) {
		Launch (target, "rotateby", args);
	}

	// A new tween of the same kind replaces the one running on that object, unless it asks for the
	// same thing, as a script that calls every frame does: then the running one goes on.
	static void Launch (GameObject target, string kind, Hashtable args) {
		foreach (iTween running in target.GetComponents<iTween> ())
			if (running.kind == kind) {
				if (Same (running.args, args))
					return;
				Destroy (running);
			}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	static bool Same (Hashtable a, Hashtable b) {
		if (a.Count != b.Count)
			return false;
		foreach (DictionaryEntry e in a)
			if (!b.ContainsKey (e.Key) || !Equals (e.Value, b[e.Key]))
				return false;
		return true;
	}

	float Get (string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (!running) {
			if (elapsed < Get ("delay", 0))
				return;
			elapsed -= Get ("delay", 0);
			running = true;
			Begin ();
			Send ("onstart");
		}
		float t = duration > 0 ? Mathf.Clamp01 (elapsed / duration) : 1;
		Vector3 now = t >= 1 ? to : from + (to - from) * t;
		if (kind == "move")
			transform.localPosition = now;
		else
			transform.eulerAngles = now;
		if (t >= 1) {
			Destroy (this);
			Send ("oncomplete");
		}
	}

	// The start values are taken when the tween starts, after its delay.
	void Begin () {
		from = kind == "move" ? transform.localPosition : transform.eulerAngles;
		if (kind == "rotateby") {
			to = from + new Vector3 (Get ("x", 0), Get ("y", 0), Get ("z", 0)) * 360;
		} else {
			to = new Vector3 (Get ("x", from.x), Get ("y", from.y), Get ("z", from.z));
			if (kind == "rotate")
				to = from + new Vector3 (Mathf.DeltaAngle (from.x, to.x), Mathf.DeltaAngle (from.y, to.y), Mathf.DeltaAngle (from.z, to.z));
		}
		duration = args.ContainsKey ("speed") && kind != "rotateby" ? (to - from).magnitude / Get ("speed", 1) : Get ("time", 1);
	}

	// The method named under key is sent as a message to key + "target", or to the moved object.
	void Send (string key) {
		if (!args.ContainsKey (key))
			return;
		GameObject target = args[key + "target"] as GameObject;
		(target ?? gameObject).SendMessage ((string)args[key]);
	}
}
