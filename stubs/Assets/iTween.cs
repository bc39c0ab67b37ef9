// A small working replacement for the iTween asset: only the calls the scripts make. Each tween is
// a component on its object and runs on the frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutQuad }

	float delay, duration, elapsed;
	Action<float> apply;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>After "delay", sends "onupdate" to "onupdatetarget" with the value eased from "from" to "to".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		float from = Convert.ToSingle(args["from"]), to = Convert.ToSingle(args["to"]);
		GameObject receiver = args["onupdatetarget"] as GameObject ?? target;
		string method = args["onupdate"] as string;
		Launch(target, args, t => { if (method != null) receiver.SendMessage(method, from + (to - from) * t); });
	}

	/// <summary>Puts the object at the given "x"/"y" and moves it back to where it was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 end = target.transform.position, start = end;
		if (args.Contains("x")) start.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) start.y = Convert.ToSingle(args["y"]);
		target.transform.position = start;
		Launch(target, args, t => target.transform.position = Vector3.Lerp(start, end, t));
	}

	/// <summary>Puts the object at the given "x"/"y" or "Scale" and scales it back to where it was.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 end = target.transform.localScale, start = args["scale"] is Vector3 s ? s : end;
		if (args.Contains("x")) start.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) start.y = Convert.ToSingle(args["y"]);
		target.transform.localScale = start;
		Launch(target, args, t => target.transform.localScale = Vector3.Lerp(start, end, t));
	}

	static void Launch(GameObject target, Hashtable args, Action<float> apply)
	{
		var tween = target.AddComponent<iTween>();
		tween.apply = apply;
		tween.delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tween.duration = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
	}

	void Update()
	{
		if (delay > 0f) { delay -= Time.deltaTime; return; }
		elapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		apply(1f - (1f - t) * (1f - t));
		if (t >= 1f) Destroy(this);
	}
}
