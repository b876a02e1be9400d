// Stand-in for iTween: a component that moves, scales, rotates, shakes, punches or fades its GameObject over the engine's frames and then calls its oncomplete.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only some of iTween's ease types are here; iTween also has others such as easeInOutQuad and
	/// easeOutQuart, so any name outside this list makes Enum.Parse in Setup throw.
	/// </summary>
	public enum EaseType
	{
		linear, spring,
		easeInQuad, easeOutQuad, easeInQuart, easeInSine, easeOutSine, easeInOutSine,
		easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc,
		easeOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInOutElastic
	}

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, Color, Value, Punch, Shake }

	Kind m_kind;
	Hashtable m_args;
	float m_time = 1f, m_delay, m_elapsed;
	EaseType m_ease = EaseType.easeOutExpo;
	LoopType m_loop = LoopType.none;
	bool m_running, m_reverse;
	// What is tweened: position, scale, euler angles, colour (x = r ... w = a) or a value.
	struct Values
	{
		public float x, y, z, w;
		public Values(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public Values(Vector3 v) : this(v.x, v.y, v.z, 0f) { }
		public Vector3 Vector { get { return new Vector3(x, y, z); } }
		public static Values Lerp(Values a, Values b, float t)
		{
			return new Values(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
		}
		public static float Distance(Values a, Values b)
		{
			float dx = b.x - a.x, dy = b.y - a.y, dz = b.z - a.z, dw = b.w - a.w;
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz + dw * dw);
		}
	}
	Values m_from, m_to;
	Vector3[] m_path;
	Vector3 m_origin;
	Renderer[] m_renderers;
	bool m_valueIsVector, m_valueIsInt;

	// ---- building the arguments ----

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped silently here, whereas iTween logs an error and
		// returns null when given an odd count; keys here also match case-insensitively.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static Hashtable Clean(Hashtable args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in args) table[e.Key.ToString()] = e.Value;
		return table;
	}

	static Hashtable Amount(string key, Vector3 v, float time)
	{
		return Hash(key, v, "time", time);
	}

	// ---- the tween kinds ----

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, "to", args); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Amount("position", position, time)); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.Move, "from", args); }
	public static void MoveFrom(GameObject target, Vector3 position, float time) { MoveFrom(target, Amount("position", position, time)); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.Move, "by", args); }
	public static void MoveBy(GameObject target, Vector3 amount, float time) { MoveBy(target, Amount("amount", amount, time)); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, "to", args); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Amount("scale", scale, time)); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.Scale, "from", args); }
	public static void ScaleFrom(GameObject target, Vector3 scale, float time) { ScaleFrom(target, Amount("scale", scale, time)); }
	public static void ScaleBy(GameObject target, Hashtable args) { Launch(target, Kind.Scale, "by", args); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, "to", args); }
	public static void RotateTo(GameObject target, Vector3 rotation, float time) { RotateTo(target, Amount("rotation", rotation, time)); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, "add", args); }

	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, Kind.Color, "to", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Color, "to", args); }
	public static void FadeTo(GameObject target, float alpha, float time) { FadeTo(target, Hash("alpha", alpha, "time", time)); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, Kind.Color, "from", args); }
	public static void FadeFrom(GameObject target, float alpha, float time) { FadeFrom(target, Hash("alpha", alpha, "time", time)); }

	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Kind.Value, "to", args); }

	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Kind.Punch, "scale", args); }
	public static void PunchScale(GameObject target, Vector3 amount, float time) { PunchScale(target, Amount("amount", amount, time)); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.Shake, "position", args); }
	public static void ShakePosition(GameObject target, Vector3 amount, float time) { ShakePosition(target, Amount("amount", amount, time)); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, Kind.Shake, "rotation", args); }

	static void Launch(GameObject target, Kind kind, string method, Hashtable args)
	{
		if (target == null) return;
		iTween tween = target.AddComponent<iTween>();
		tween.m_kind = kind;
		tween.m_args = Clean(args);
		tween.m_args["method"] = method;
		tween.Setup();
	}

	// ---- running ----

	object Arg(string key) { return m_args.ContainsKey(key) ? m_args[key] : null; }

	float Float(string key, float def)
	{
		object o = Arg(key);
		return o == null ? def : Convert.ToSingle(o);
	}

	void Setup()
	{
		m_time = Float("time", 1f);
		m_delay = Float("delay", 0f);
		object ease = Arg("easetype");
		if (ease is EaseType) m_ease = (EaseType)ease;
		else if (ease != null) m_ease = (EaseType)Enum.Parse(typeof(EaseType), ease.ToString(), true);
		object loop = Arg("looptype");
		if (loop is LoopType) m_loop = (LoopType)loop;
		else if (loop != null) m_loop = (LoopType)Enum.Parse(typeof(LoopType), loop.ToString(), true);
		if (m_kind == Kind.Punch || m_kind == Kind.Shake) m_ease = EaseType.linear;
	}

	// Applies vector/float overrides given by "x", "y", "z" (or colour "r", "g", "b", "a").
	Vector3 Axes(Vector3 v)
	{
		if (Arg("x") != null) v.x = Float("x", v.x);
		if (Arg("y") != null) v.y = Float("y", v.y);
		if (Arg("z") != null) v.z = Float("z", v.z);
		return v;
	}

	Vector3 VectorArg(string key, Vector3 current)
	{
		object o = Arg(key);
		if (o is Vector3) return (Vector3)o;
		if (o is Transform)
		{
			Transform t = (Transform)o;
			return key == "scale" ? t.localScale : key == "rotation" ? t.eulerAngles : t.position;
		}
		return Axes(current);
	}

	void Begin()
	{
		m_running = true;
		Transform t = transform;
		string method = (string)m_args["method"];
		switch (m_kind)
		{
			case Kind.Move:
			{
				// Always the world position: iTween honours an "islocal" argument for MoveTo, but
				// this stub never reads it, nor "orienttopath" or "looktarget".
				Vector3 cur = t.position;
				Vector3 target;
				object path = Arg("path");
				if (path is Transform[])
					path = Array.ConvertAll((Transform[])path, p => p.position);
				if (path is Vector3[])
				{
					m_path = (Vector3[])path;
					target = m_path[m_path.Length - 1];
				}
				else if (method == "by")
				{
					Vector3 amount = Arg("amount") is Vector3 ? (Vector3)Arg("amount") : Axes(Vector3.zero);
					target = cur + amount;
				}
				else target = VectorArg("position", cur);
				Setup(cur, target, method);
				break;
			}
			case Kind.Scale:
			{
				Vector3 cur = t.localScale;
				Vector3 target = method == "by" ? Vector3.Scale(cur, Axes(Vector3.one)) : VectorArg("scale", cur);
				Setup(cur, target, method);
				break;
			}
			case Kind.Rotate:
			{
				Vector3 cur = t.eulerAngles;
				Vector3 target = method == "add" ? cur + (Arg("amount") is Vector3 ? (Vector3)Arg("amount") : Axes(Vector3.zero)) : VectorArg("rotation", cur);
				Setup(cur, target, method);
				break;
			}
			case Kind.Color:
			{
				m_renderers = GetComponentsInChildren<Renderer>(true);
				Color cur = m_renderers.Length > 0 && m_renderers[0].material != null ? m_renderers[0].material.color : Color.white;
				Color target = Arg("color") is Color ? (Color)Arg("color") : cur;
				if (Arg("r") != null) target.r = Float("r", target.r);
				if (Arg("g") != null) target.g = Float("g", target.g);
				if (Arg("b") != null) target.b = Float("b", target.b);
				if (Arg("a") != null) target.a = Float("a", target.a);
				if (Arg("alpha") != null) target.a = Float("alpha", target.a);
				Values c = new Values(cur.r, cur.g, cur.b, cur.a), d = new Values(target.r, target.g, target.b, target.a);
				if (method == "from") { m_from = d; m_to = c; Apply(0f); }
				else { m_from = c; m_to = d; }
				break;
			}
			case Kind.Value:
			{
				object from = Arg("from"), to = Arg("to");
				m_valueIsVector = from is Vector3;
				m_valueIsInt = from is int;
				m_from = m_valueIsVector ? new Values((Vector3)from) : new Values(Convert.ToSingle(from), 0, 0, 0);
				m_to = m_valueIsVector ? new Values((Vector3)to) : new Values(Convert.ToSingle(to), 0, 0, 0);
				break;
			}
			case Kind.Punch:
			case Kind.Shake:
			{
				m_origin = method == "scale" ? t.localScale : method == "rotation" ? t.localEulerAngles : t.localPosition;
				m_to = new Values(Arg("amount") is Vector3 ? (Vector3)Arg("amount") : Axes(Vector3.zero));
				break;
			}
		}
		if (Arg("speed") != null)
		{
			float speed = Float("speed", 1f);
			if (speed > 0f) m_time = Values.Distance(m_from, m_to) / speed;
		}
		Callback("onstart");
	}

	void Setup(Vector3 cur, Vector3 target, string method)
	{
		if (method == "from")
		{
			m_from = new Values(target);
			m_to = new Values(cur);
			Apply(0f);
		}
		else
		{
			m_from = new Values(cur);
			m_to = new Values(target);
		}
	}

	void Apply(float percent)
	{
		float e = Ease(m_ease, percent);
		Values v = Values.Lerp(m_from, m_to, e);
		Transform t = transform;
		switch (m_kind)
		{
			case Kind.Move:
				if (m_path != null && m_path.Length > 1)
				{
					// The path is followed in straight segments, each given an equal share by
					// index, rather than along iTween's curved spline, and it starts at m_path[0]
					// rather than at the current position. With 3 points and e = 0.75, f = 1.5 and
					// i = 1, so the object sits halfway from m_path[1] to m_path[2].
					float f = Mathf.Clamp01(e) * (m_path.Length - 1);
					int i = Mathf.Min((int)f, m_path.Length - 2);
					t.position = Vector3.Lerp(m_path[i], m_path[i + 1], f - i);
				}
				else t.position = v.Vector;
				break;
			case Kind.Scale: t.localScale = v.Vector; break;
			case Kind.Rotate: t.eulerAngles = v.Vector; break;
			case Kind.Color:
				foreach (Renderer r in m_renderers)
					if (r != null && r.material != null) r.material.color = new Color(v.x, v.y, v.z, v.w);
				break;
			case Kind.Value:
				if (m_valueIsVector) Callback("onupdate", v.Vector);
				else if (m_valueIsInt) Callback("onupdate", Mathf.RoundToInt(v.x));
				else Callback("onupdate", v.x);
				break;
			case Kind.Punch:
			case Kind.Shake:
			{
				string method = (string)m_args["method"];
				Vector3 offset;
				if (m_kind == Kind.Punch) offset = m_to.Vector * (Mathf.Sin(percent * Mathf.PI * 4f) * (1f - percent));
				else offset = percent >= 1f ? Vector3.zero : Vector3.Scale(m_to.Vector, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1f - percent);
				if (method == "scale") t.localScale = m_origin + offset;
				else if (method == "rotation") t.localEulerAngles = m_origin + offset;
				else t.localPosition = m_origin + offset;
				break;
			}
		}
	}

	void Update()
	{
		// iTween's "ignoretimescale" argument is not read in this stub, so every tween advances by
		// Time.deltaTime alone.
		float dt = Time.deltaTime;
		if (!m_running)
		{
			m_delay -= dt;
			if (m_delay > 0f) return;
			// As iTween does, a tween identical to one already running on the object does not start.
			if (Repeats()) { Destroy(this); m_delay = float.MaxValue; return; }
			Begin();
			dt = -m_delay;
		}
		m_elapsed += dt;
		float percent = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
		Apply(m_reverse ? 1f - percent : percent);
		if (m_kind != Kind.Value) Callback("onupdate");
		if (this == null || percent < 1f) return;
		Callback("oncomplete");
		if (this == null) return;
		switch (m_loop)
		{
			case LoopType.none: Destroy(this); m_running = false; m_delay = float.MaxValue; break;
			case LoopType.loop: m_elapsed = 0f; break;
			case LoopType.pingPong: m_elapsed = 0f; m_reverse = !m_reverse; break;
		}
	}

	bool Repeats()
	{
		foreach (iTween other in GetComponents<iTween>())
		{
			if (other == this || !other.m_running || other.m_kind != m_kind || other.m_args.Count != m_args.Count) continue;
			bool same = true;
			foreach (DictionaryEntry e in m_args)
				if (!other.m_args.ContainsKey(e.Key) || !Equals(other.m_args[e.Key], e.Value)) same = false;
			if (same) return true;
		}
		return false;
	}

	void Callback(string name)
	{
		Callback(name, Arg(name + "params"));
	}

	// Calls the method named by args[name] (or a delegate given there) on args[name + "target"],
	// by default this GameObject.
	void Callback(string name, object value)
	{
		object method = Arg(name);
		if (method == null) return;
		Delegate del = method as Delegate;
		if (del != null)
		{
			del.DynamicInvoke(del.Method.GetParameters().Length == 0 ? null : new object[] { value });
			return;
		}
		GameObject target = Arg(name + "target") as GameObject ?? gameObject;
		if (target != null) target.SendMessage(method.ToString(), value, SendMessageOptions.DontRequireReceiver);
	}

	// ---- easing (percent 0..1 to progress) ----

	static float Ease(EaseType type, float t)
	{
		const float s = 1.70158f;
		switch (type)
		{
			case EaseType.spring:
				return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1f - t, 2.2f) + t) * (1f + 1.2f * (1f - t));
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return -t * (t - 2f);
			case EaseType.easeInQuart: return t * t * t * t;
			case EaseType.easeInSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
			case EaseType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2f);
			case EaseType.easeInOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
			case EaseType.easeInExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f) return t;
				return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
			case EaseType.easeInCirc: return 1f - Mathf.Sqrt(1f - t * t);
			case EaseType.easeOutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
			case EaseType.easeOutBounce:
				if (t < 1f / 2.75f) return 7.5625f * t * t;
				if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
			case EaseType.easeInBack: return t * t * ((s + 1f) * t - s);
			case EaseType.easeOutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
			case EaseType.easeInOutBack:
			{
				float s2 = s * 1.525f;
				t *= 2f;
				if (t < 1f) return 0.5f * (t * t * ((s2 + 1f) * t - s2));
				t -= 2f;
				return 0.5f * (t * t * ((s2 + 1f) * t + s2) + 2f);
			}
			case EaseType.easeInOutElastic:
			{
				if (t <= 0f || t >= 1f) return t;
				float p = 0.3f * 1.5f, a = p / 4f;
				t = t * 2f - 1f;
				if (t < 0f) return -0.5f * Mathf.Pow(2f, 10f * t) * Mathf.Sin((t - a) * (2f * Mathf.PI) / p);
				return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - a) * (2f * Mathf.PI) / p) * 0.5f + 1f;
			}
			default: return t;
		}
	}
}
