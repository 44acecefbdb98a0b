// Replacement for the iTween library: the calls the game makes. Each tween is an iTween component on its object,
// run by the frame loop: linear over "time" seconds of game time after "delay", once or with loopType pingPong or loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to, amount;
	bool by, value;
	float time, delay, elapsed;
	bool started;
	string loop, onupdate;
	GameObject onupdatetarget;

	/// <summary>Keys and values in turn; keys are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable h = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time) { Launch (target, time, 0, null).to = scale; }

	/// <summary>Scales by the amount on each axis, from the scale the object has when the tween starts.</summary>
	public static void ScaleBy (GameObject target, Vector3 amount, float time) {
		iTween t = Launch (target, time, 0, null);
		t.by = true;
		t.amount = amount;
	}

	/// <summary>Keys x, y, z (1 where missing), time, delay, loopType.</summary>
	public static void ScaleBy (GameObject target, Hashtable args) {
		iTween t = Launch (target, args);
		t.by = true;
		t.amount = new Vector3 (Get (args, "x", 1), Get (args, "y", 1), Get (args, "z", 1));
	}

	/// <summary>Keys from, to, time, delay, loopType, onupdate (a method called with the value each frame) and
	/// onupdatetarget (its object; the target when missing).</summary>
	public static void ValueTo (GameObject target, Hashtable args) {
		iTween t = Launch (target, args);
		t.value = true;
		t.from.x = Get (args, "from", 0);
		t.to.x = Get (args, "to", 0);
		t.onupdate = args["onupdate"] as string;
		t.onupdatetarget = args["onupdatetarget"] as GameObject ?? target;
	}

	/// <summary>One frame's step from current toward target, closing the gap at speed per second.</summary>
	public static float FloatUpdate (float current, float target, float speed) => current + (target - current) * speed * Time.deltaTime;

	static float Get (Hashtable args, string key, float def) => args[key] == null ? def : Convert.ToSingle (args[key]);

	static iTween Launch (GameObject target, Hashtable args) =>
		Launch (target, Get (args, "time", 1), Get (args, "delay", 0), args["looptype"] as string);

	static iTween Launch (GameObject target, float time, float delay, string loop) {
		iTween t = target.AddComponent<iTween> ();
		t.time = time;
		t.delay = delay;
		t.loop = (loop ?? "none").ToLowerInvariant ();
		return t;
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!started) {
			started = true;
			if (!value) from = transform.localScale;
			if (by) to = Vector3.Scale (from, amount);
		}
		float t = time > 0 ? (elapsed - delay) / time : 1;
		if (loop == "pingpong") t = 1 - Math.Abs (t % 2 - 1);
		else if (loop == "loop") t %= 1;
		Vector3 v = Vector3.Lerp (from, to, t);
		if (value) {
			if (onupdate != null) onupdatetarget.SendMessage (onupdate, v.x);
		} else transform.localScale = v;
		if (loop == "none" && t >= 1) Destroy (this);
	}
}
