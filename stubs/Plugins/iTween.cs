// Stand-in for the iTween tween library (a plug-in script): the calls and enum members the game uses,
// written from its callers. Each tween is an iTween component on the target that runs in game time
// (Time.deltaTime, or unscaled time with "ignoretimescale"), matches its Hash keys without case and
// sends "onupdate"/"oncomplete" with SendMessage. "From" calls put the target at the given value at once
// and tween it back. A tween that starts stops a running one of the same kind on that object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// There are fewer ease types than iTween offers: a string naming a missing one, such as
	/// easeOutQuad, leaves the easeOutExpo default here, while the real library would use it.
	/// </summary>
	public enum EaseType { easeInOutQuad, easeInCubic, easeInOutSine, easeInExpo, easeOutExpo, linear, easeOutBack, easeInOutBack, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	string type;
	Hashtable args;
	float time, delay, elapsed;
	EaseType ease;
	LoopType loop;
	bool local, unscaled, running, stopped, fromSet, forward = true;
	float[] from, to;
	Action<float[]> set;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "move", args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, "scale", args, true); }
	public static void ScaleBy(GameObject target, Hashtable args) { Launch(target, "scaleby", args, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fade", args, true); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args, false); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, "audio", args, false); }
	public static void AudioFrom(GameObject target, Hashtable args) { Launch(target, "audio", args, true); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punch", args, false); }

	/// Ends every tween on the target where it stands, without "oncomplete".
	public static void Stop(GameObject target)
	{
		foreach (iTween tw in target.GetComponents<iTween>())
			tw.End();
	}

	static void Launch(GameObject target, string type, Hashtable hash, bool isFrom)
	{
		Hashtable a = new Hashtable();
		foreach (DictionaryEntry e in hash)
			a[e.Key.ToString().ToLowerInvariant()] = e.Value;
		iTween tw = target.AddComponent<iTween>();
		tw.type = type;
		tw.args = a;
		// The length comes from "time" only; iTween's "speed" key is ignored here, so such a tween
		// takes one second.
		tw.time = a.Contains("time") ? F(a["time"]) : 1f;
		tw.delay = a.Contains("delay") ? F(a["delay"]) : 0f;
		tw.local = a.Contains("islocal") && Convert.ToBoolean(a["islocal"]);
		tw.unscaled = a.Contains("ignoretimescale") && Convert.ToBoolean(a["ignoretimescale"]);
		EaseType ease;
		tw.ease = a["easetype"] is EaseType ? (EaseType)a["easetype"] : EaseType.easeOutExpo;
		if (a["easetype"] is string && Enum.TryParse((string)a["easetype"], true, out ease))
			tw.ease = ease;
		LoopType loop;
		tw.loop = a["looptype"] is LoopType ? (LoopType)a["looptype"] : LoopType.none;
		if (a["looptype"] is string && Enum.TryParse((string)a["looptype"], true, out loop))
			tw.loop = loop;
		if (isFrom)
		{
			tw.Capture();
			float[] swap = tw.from;
			tw.from = tw.to;
			tw.to = swap;
			tw.fromSet = true;
			tw.Apply(0f);
		}
	}

	void End()
	{
		stopped = true;
		Destroy(this);
	}

	void Update()
	{
		if (stopped)
			return;
		float dt = unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!running)
		{
			delay -= dt;
			if (delay > 0f)
				return;
			dt = -delay;
			foreach (iTween other in GetComponents<iTween>())
				if (other != this && other.running && !other.stopped && other.Kind() == Kind() && type != "value")
					other.End();
			if (!fromSet)
				Capture();
			// No "onstart" message is sent when the tween begins, unlike iTween.
			running = true;
		}
		elapsed += dt;
		float t = time > 0f ? elapsed / time : 1f;
		if (t < 1f)
		{
			Apply(Curve(forward ? t : 1f - t));
			return;
		}
		Apply(forward ? Curve(1f) : Curve(0f));
		if (loop == LoopType.none)
		{
			End();
			if (args.Contains("oncomplete"))
				Target("oncompletetarget").SendMessage((string)args["oncomplete"], SendMessageOptions.DontRequireReceiver);
			return;
		}
		elapsed = time > 0f ? elapsed % time : 0f;
		if (loop == LoopType.pingPong)
			forward = !forward;
	}

	string Kind()
	{
		return type == "scaleby" || type == "punch" ? "scale" : type;
	}

	GameObject Target(string key)
	{
		if (args[key] is GameObject)
			return (GameObject)args[key];
		if (args[key] is string)
			return GameObject.Find((string)args[key]);
		return gameObject;
	}

	/// Reads the start values from the target and the end values from the hash.
	void Capture()
	{
		Transform tr = transform;
		switch (type)
		{
		case "move":
			from = V(local ? tr.localPosition : tr.position);
			// A "path" array, which iTween's MoveTo follows, is ignored here; only the end
			// position and the x/y/z keys count.
			to = Read("position", from);
			set = v => { if (local) tr.localPosition = new Vector3(v[0], v[1], v[2]); else tr.position = new Vector3(v[0], v[1], v[2]); };
			break;
		case "scale":
		case "scaleby":
		case "punch":
			from = V(tr.localScale);
			if (type == "scale")
				to = Read("scale", from);
			else
			{
				float[] by = Read("amount", type == "punch" ? new float[3] : new float[] { 1f, 1f, 1f });
				to = new float[3];
				for (int i = 0; i < 3; i++)
					to[i] = type == "punch" ? from[i] + by[i] : from[i] * by[i];
			}
			set = v => tr.localScale = new Vector3(v[0], v[1], v[2]);
			break;
		case "rotate":
			from = V(local ? tr.localEulerAngles : tr.eulerAngles);
			to = Read("rotation", from);
			for (int i = 0; i < 3; i++)
				to[i] = from[i] + ((((to[i] - from[i]) % 360f) + 540f) % 360f - 180f);
			set = v => { if (local) tr.localEulerAngles = new Vector3(v[0], v[1], v[2]); else tr.eulerAngles = new Vector3(v[0], v[1], v[2]); };
			break;
		case "fade":
			List<float> alphas = new List<float>();
			List<Action<float>> setters = new List<Action<float>>();
			foreach (Renderer r in GetComponentsInChildren<Renderer>())
			{
				Renderer rr = r;
				alphas.Add(rr.material.color.a);
				setters.Add(x => { Color c = rr.material.color; c.a = x; rr.material.color = c; });
			}
			foreach (GUITexture g in GetComponentsInChildren<GUITexture>())
			{
				GUITexture gg = g;
				alphas.Add(gg.color.a);
				setters.Add(x => { Color c = gg.color; c.a = x; gg.color = c; });
			}
			foreach (GUIText g in GetComponentsInChildren<GUIText>())
			{
				GUIText gg = g;
				alphas.Add(gg.color.a);
				setters.Add(x => { Color c = gg.color; c.a = x; gg.color = c; });
			}
			from = alphas.ToArray();
			to = alphas.ToArray();
			object alpha = args.Contains("alpha") ? args["alpha"] : args["a"];
			for (int i = 0; alpha != null && i < to.Length; i++)
				to[i] = F(alpha);
			set = v => { for (int i = 0; i < v.Length; i++) setters[i](v[i]); };
			break;
		case "audio":
			AudioSource src = GetComponent<AudioSource>();
			from = src == null ? new float[0] : new float[] { src.volume };
			to = src == null ? new float[0] : new float[] { args.Contains("volume") ? F(args["volume"]) : src.volume };
			set = v => { if (v.Length > 0) src.volume = v[0]; };
			break;
		case "value":
			object f = args["from"], e = args["to"];
			// Only numbers work: a Vector3, Color or Rect from/to, which iTween's ValueTo accepts,
			// makes Convert.ToSingle throw here.
			from = new float[] { F(f) };
			to = new float[] { F(e) };
			bool ints = f is int && e is int;
			set = v => {
				object val = ints ? (object)(int)Math.Round(v[0]) : v[0];
				// Only value tweens send "onupdate" here; iTween sends it each frame for every
				// tween kind.
				if (args.Contains("onupdate"))
					Target("onupdatetarget").SendMessage((string)args["onupdate"], val, SendMessageOptions.DontRequireReceiver);
			};
			break;
		}
	}

	void Apply(float v)
	{
		float[] cur = new float[from.Length];
		for (int i = 0; i < cur.Length; i++)
			cur[i] = v == 1f ? to[i] : v == 0f ? from[i] : from[i] + (to[i] - from[i]) * v;
		set(cur);
	}

	/// The eased share of the way at progress t; a punch wobbles and comes back to 0.
	float Curve(float t)
	{
		if (type == "punch")
			return t <= 0f || t >= 1f ? 0f : (float)(Math.Sin(t * Math.PI * 4) * (1 - t));
		if (t <= 0f || t >= 1f)
			return t <= 0f ? 0f : 1f;
		const double back = 1.70158;
		switch (ease)
		{
		case EaseType.linear: return t;
		case EaseType.easeInCubic: return t * t * t;
		case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - (2 - 2 * t) * (2 - 2 * t) / 2;
		case EaseType.easeInOutSine: return (float)(-(Math.Cos(Math.PI * t) - 1) / 2);
		case EaseType.easeInExpo: return (float)Math.Pow(2, 10 * t - 10);
		case EaseType.easeOutBack: return (float)(1 + (back + 1) * Math.Pow(t - 1, 3) + back * Math.Pow(t - 1, 2));
		case EaseType.easeInOutBack:
			double c = back * 1.525;
			return (float)(t < 0.5f
				? Math.Pow(2 * t, 2) * ((c + 1) * 2 * t - c) / 2
				: (Math.Pow(2 * t - 2, 2) * ((c + 1) * (2 * t - 2) + c) + 2) / 2);
		case EaseType.easeOutElastic:
			return (float)(Math.Pow(2, -10 * t) * Math.Sin((10 * t - 0.75) * (2 * Math.PI / 3)) + 1);
		default: return (float)(1 - Math.Pow(2, -10 * t));
		}
	}

	float[] Read(string key, float[] cur)
	{
		float[] v = args.Contains(key) ? V((Vector3)args[key]) : (float[])cur.Clone();
		string[] axes = { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
			if (args.Contains(axes[i]))
				v[i] = F(args[axes[i]]);
		return v;
	}

	static float[] V(Vector3 v) { return new float[] { v.x, v.y, v.z }; }

	static float F(object o) { return Convert.ToSingle(o); }
}
