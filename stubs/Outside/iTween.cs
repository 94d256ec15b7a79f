// Stand-in for the iTween tweening library: MoveTo, ScaleTo and RotateTo really tween the object's
// world position, local scale or euler angles over "time" scaled seconds, following "easetype".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutBounce }

	string kind;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;

	/// <summary>
	/// With an odd argument count the last one is dropped here, while iTween's Hash logs an error
	/// and returns null.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Begin(target, "position", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Begin(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Begin(target, "rotation", args); }

	/// <summary>A new tween of the same kind replaces the running one; time 0 applies at once.</summary>
	static void Begin(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.kind != kind) continue;
			running.kind = null;
			Destroy(running);
		}
		Vector3 to = (Vector3)args[kind];
		// A missing "time" reads as 0 here and applies at once, while iTween defaults to one
		// second. A missing "easetype" gives linear here, while iTween uses easeOutExpo.
		float time = Convert.ToSingle(args["time"]);
		if (time <= 0f)
		{
			Apply(target, kind, to);
			return;
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = Read(target, kind);
		tween.to = to;
		tween.duration = time;
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
	}

	void Update()
	{
		if (kind == null) return;
		elapsed += Time.deltaTime;
		float t = elapsed >= duration ? 1f : elapsed / duration;
		Apply(gameObject, kind, t >= 1f ? to : Vector3.Lerp(from, to, Ease(ease, t)));
		if (t >= 1f)
		{
			kind = null;
			Destroy(this);
		}
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeOutQuad:
				return t * (2f - t);
			case EaseType.easeOutBounce:
				if (t < 1f / 2.75f) return 7.5625f * t * t;
				if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			default:
				return t;
		}
	}

	static Vector3 Read(GameObject target, string kind)
	{
		if (kind == "position") return target.transform.position;
		if (kind == "scale") return target.transform.localScale;
		return target.transform.localEulerAngles;
	}

	static void Apply(GameObject target, string kind, Vector3 value)
	{
		if (kind == "position") target.transform.position = value;
		else if (kind == "scale") target.transform.localScale = value;
		else target.transform.localEulerAngles = value;
	}
}
