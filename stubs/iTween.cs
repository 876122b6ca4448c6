// Small working replacement for the iTween library, which no registry serves. A tween is a part of
// the object it moves: it runs over game time after its delay (time 1 s when none is given), ends
// exactly on the target, then sends oncomplete by name to oncompletetarget (the tweened object when
// none is given). pingPong swings back and forth for good; a new tween of the same kind on an
// object replaces the one running. Straight-line motion serves every ease type.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInSine, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, easeInOutBounce }

	public enum LoopType { pingPong }

	string kind;
	float?[] target;
	float time = 1, delay;
	double elapsed;
	bool begun, pingPong;
	string oncomplete;
	GameObject oncompletetarget;
	Vector3 from, to;

	/// <summary>Keys are case-insensitive.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch(target, "move", args, Axis(args, "x"), Axis(args, "y"), null);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args, null, null, Axis(args, "z"));
	}

	public static void RotateTo (GameObject target, Vector3 rotation, float time)
	{
		Launch(target, "rotate", Hash("time", time), rotation.x, rotation.y, rotation.z);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Vector3 scale = (Vector3)args["scale"];
		Launch(target, "scale", args, scale.x, scale.y, scale.z);
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time)
	{
		Launch(target, "scale", Hash("time", time), scale.x, scale.y, scale.z);
	}

	static float? Axis (Hashtable args, string key)
	{
		return args[key] == null ? (float?)null : Convert.ToSingle(args[key]);
	}

	static void Launch (GameObject target, string kind, Hashtable args, float? x, float? y, float? z)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.kind == kind)
				target.Remove(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.target = new float?[] { x, y, z };
		tween.time = Axis(args, "time") ?? 1;
		tween.delay = Axis(args, "delay") ?? 0;
		tween.pingPong = Equals(args["looptype"], LoopType.pingPong);
		tween.oncomplete = (string)args["oncomplete"];
		tween.oncompletetarget = (GameObject)args["oncompletetarget"] ?? target;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun) {
			begun = true;
			from = Read();
			to = new Vector3(target[0] ?? from.x, target[1] ?? from.y, target[2] ?? from.z);
		}
		float t = (float)Math.Min(1, (elapsed - delay) / time + 1e-6);
		Write(new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t));
		if (t < 1)
			return;
		if (pingPong) {
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = delay;
			return;
		}
		gameObject.Remove(this);
		if (oncomplete != null)
			oncompletetarget.SendMessage(oncomplete);
	}

	Vector3 Read ()
	{
		return kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale;
	}

	void Write (Vector3 value)
	{
		if (kind == "move")
			transform.position = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else
			transform.localScale = value;
	}
}
