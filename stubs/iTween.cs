// A small working replacement for the iTween animation plug-in, written from its callers in this
// project. Each tween is a component on the tweened object that runs on scaled time: it waits its
// delay, starts from where the object then is, eases towards its end and sends oncomplete.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only nine of iTween's ease types exist here.
	/// </summary>
	public enum EaseType { linear, spring, easeInSine, easeOutSine, easeInOutSine, easeInCirc, easeInExpo, easeOutElastic, easeInOutElastic }

	string kind;
	Hashtable args;
	bool running, from;
	float delay, time, elapsed;
	Vector3 start, end;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move", false);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, "move", true);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale", false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, "scale", true);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate", false);
	public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, "rotate", true);
	public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, "value", false);
	public static void AudioTo(GameObject target, Hashtable args) => Launch(target, args, "audio", false);

	static void Launch(GameObject target, Hashtable args, string kind, bool from)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		// A missing easetype gives linear here, where iTween defaults to easeOutExpo, and a string
		// easetype, which iTween also accepts, falls back to linear too.
		tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
		tween.from = from;
		if (from)
		{
			tween.end = tween.Read();
			tween.Write(tween.Given(tween.end));
		}
	}

	static float Number(Hashtable args, string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	bool Local => args["islocal"] is bool b && b;

	AudioSource Source => args["audiosource"] as AudioSource ?? GetComponent<AudioSource>();

	Vector3 Given(Vector3 now) => new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), Number(args, "z", now.z));

	Vector3 Read()
	{
		switch (kind)
		{
			case "move": return Local ? transform.localPosition : transform.position;
			case "scale": return transform.localScale;
			case "rotate": return Local ? transform.localEulerAngles : transform.eulerAngles;
			case "audio": return new Vector3(Source.volume, 0, 0);
			default: return new Vector3(Number(args, "from", 0), 0, 0);
		}
	}

	void Write(Vector3 v)
	{
		switch (kind)
		{
			case "move":
				if (Local)
					transform.localPosition = v;
				else
					transform.position = v;
				break;
			case "scale":
				transform.localScale = v;
				break;
			case "rotate":
				if (Local)
					transform.localEulerAngles = v;
				else
					transform.eulerAngles = v;
				break;
			case "audio":
				Source.volume = v.x;
				break;
			default:
				if (args["onupdate"] is string method)
					SendMessage(method, v.x);
				break;
		}
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 1e-5f)
				return;
			running = true;
			foreach (iTween other in gameObject.components.OfType<iTween>().ToList())
				if (other != this && other.kind == kind && other.running)
					Destroy(other);
			start = Read();
			if (kind == "value")
				end = new Vector3(Number(args, "to", 0), 0, 0);
			else if (kind == "audio")
				end = new Vector3(Number(args, "volume", 1), 0, 0);
			else if (!from)
				end = Given(start);
		}
		elapsed += Time.deltaTime;
		if (elapsed < time - 1e-5f)
		{
			Write(start + (end - start) * Ease(ease, elapsed / time));
			return;
		}
		Write(end);
		Destroy(this);
		if (args["oncomplete"] is string done)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(done);
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.spring: return 1 - (float)(Math.Cos(t * 4.5 * Math.PI) * Math.Exp(-6 * t));
			case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2;
			case EaseType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
			case EaseType.easeInExpo: return (float)Math.Pow(2, 10 * (t - 1));
			case EaseType.easeOutElastic: return 1 + (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3));
			case EaseType.easeInOutElastic:
				double w = Math.Sin((20 * t - 11.125) * 2 * Math.PI / 4.5);
				return t < 0.5 ? (float)(-Math.Pow(2, 20 * t - 10) * w / 2) : (float)(Math.Pow(2, -20 * t + 10) * w / 2 + 1);
			default: return t;
		}
	}
}
