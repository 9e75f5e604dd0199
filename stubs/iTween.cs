// A small working replacement for the iTween library, which no registry serves: MoveTo and FadeTo with "x", "y",
// "alpha", "time" and "delay", going linearly from where the object stood when the tween began.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	Hashtable args;
	bool fade, began, done;
	float elapsed, fromAlpha;
	Vector3 from;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.AddComponent<iTween>().args = args;
	}

	public static void FadeTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = true;
	}

	float Get (string key, float start) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : start;
	}

	float Lerp (string key, float start, float t) {
		return start + (Get(key, start) - start) * t;
	}

	void Update () {
		if (done)
			return;
		elapsed += Time.deltaTime;
		float t = (elapsed - Get("delay", 0f)) / Get("time", 1f);
		if (t < 0)
			return;
		done = t >= 1;
		t = Math.Min(t, 1);
		if (fade) {
			Color color = renderer.material.color;
			if (!began)
				fromAlpha = color.a;
			color.a = Lerp("alpha", fromAlpha, t);
			renderer.material.color = color;
		} else {
			if (!began)
				from = transform.position;
			transform.position = new Vector3(Lerp("x", from.x, t), Lerp("y", from.y, t), from.z);
		}
		began = true;
	}
}
