// Part of the stand-in for Unity's engine (UnityEngine): the frame loop and object registry.
// PlayerLoop is the stand-in's driver for the Player (stubs/Player):
//   PlayerLoop.RunFrame(deltaTime) runs one frame: advances Time, then pending Start, Update, Invoke/InvokeRepeating,
//   coroutines, LateUpdate and the destroys due (Object.Destroy is deferred to frame end).
//   PlayerLoop.Roots enumerates the root GameObjects of the scene (active or not).
//   PlayerLoop.QuitRequested turns true once the game calls Application.Quit.
//   PlayerLoop.LevelBuilder builds the level that Application.LoadLevel asks for, once the old scene is gone.
// Script exceptions are logged through Debug.LogException and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}
	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Every operation counts as finished at once in this stub, so a coroutine that yields one
		/// resumes at its next check; in Unity, isDone stays false until the load or unload behind
		/// it has finished.
		/// </summary>
		internal bool isDone { get { return true; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_methodName;
		internal bool m_done;
		internal object m_wait;
		internal float m_resumeTime;
		internal int m_resumeFrame;
	}

	public static class PlayerLoop
	{
		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		class InvokeEntry { public MonoBehaviour owner; public string name; public float time; public float rate; public bool cancelled; }

		public static bool QuitRequested { get; private set; }
		public static Action<int> LevelBuilder;
		static int s_levelToLoad = -1;
		internal static void RequestQuit() { QuitRequested = true; }

		public static IEnumerable<GameObject> Roots
		{
			get
			{
				foreach (GameObject go in s_objects.ToArray())
					if (!go.m_destroyed && go.transform.m_parent == null) yield return go;
			}
		}
		internal static IEnumerable<GameObject> AllObjects
		{
			get { foreach (GameObject go in s_objects.ToArray()) if (!go.m_destroyed) yield return go; }
		}

		public static void RunFrame(float deltaTime)
		{
			Time.Advance(deltaTime);
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (!mb.m_started && Live(mb))
				{
					mb.m_started = true;
					object r = Call(mb, "Start");
					if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r, "Start");
				}
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_started && Live(mb)) Call(mb, "Update");
			RunInvokes();
			RunCoroutines();
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_started && Live(mb)) Call(mb, "LateUpdate");
			RunDestroys();
			s_behaviours.RemoveAll(mb => mb.m_destroyed);
			s_objects.RemoveAll(go => go.m_destroyed);
			int level = s_levelToLoad;
			s_levelToLoad = -1;
			if (level >= 0 && LevelBuilder != null) LevelBuilder(level);
		}

		static bool Live(MonoBehaviour mb) { return !mb.m_destroyed && mb.m_enabled && mb.m_gameObject != null && mb.m_gameObject.activeInHierarchy; }

		// ---- registry and components ----
		internal static void Register(GameObject go) { s_objects.Add(go); }

		internal static Component CreateComponent(Type type, GameObject go)
		{
			GameObject prev = Component.s_constructingFor;
			Component.s_constructingFor = go;
			try { Component c = (Component)Activator.CreateInstance(type, true); c.m_gameObject = go; return c; }
			finally { Component.s_constructingFor = prev; }
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			foreach (object a in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				Type t = ((RequireComponent)a).m_Type0;
				if (go.GetComponent(t) == null) AddComponent(go, t);
			}
			Component c;
			try { c = CreateComponent(type, go); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
			go.m_components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !go.m_isAsset)
			{
				s_behaviours.Add(mb);
				if (go.activeInHierarchy) Wake(mb);
			}
			return c;
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.m_awoken)
			{
				mb.m_awoken = true;
				Call(mb, "Awake");
			}
			if (mb.m_enabled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		// Called after a change that may alter go's activeInHierarchy (was = its value before).
		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (was == now) return;
			List<GameObject> changed = new List<GameObject>();
			changed.Add(go);
			foreach (Transform t in go.transform.m_children.ToArray()) CollectActive(t.m_gameObject, changed);
			foreach (GameObject g in changed)
				foreach (Component c in g.m_components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.m_destroyed) continue;
					if (now) Wake(mb);
					else
					{
						if (mb.m_enabled && mb.m_awoken) Call(mb, "OnDisable");
						StopCoroutines(mb, x => true);
					}
				}
		}
		static void CollectActive(GameObject go, List<GameObject> list)
		{
			if (!go.m_activeSelf) return;
			list.Add(go);
			foreach (Transform t in go.transform.m_children.ToArray()) CollectActive(t.m_gameObject, list);
		}

		internal static List<Object> FindAll(Type type, bool includeInactive)
		{
			List<Object> list = new List<Object>();
			foreach (GameObject go in s_objects.ToArray())
			{
				if (go.m_destroyed || (!includeInactive && !go.activeInHierarchy)) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go.m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) list.Add(c);
			}
			return list;
		}


		// ---- messages ----
		internal static MethodInfo FindMethod(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (s_methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
			{
				foreach (MethodInfo x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition) { m = x; if (x.GetParameters().Length == 0) break; }
				if (m != null) break;
			}
			s_methods[key] = m;
			return m;
		}

		// Calls a message method (no argument) if the behaviour has one; returns its result.
		internal static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return null;
			return Invoke(mb, m, null);
		}

		static object Invoke(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
			catch (ArgumentException e) { Debug.LogException(e); return null; }
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			if (!go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_destroyed) continue;
				MethodInfo m = FindMethod(mb.GetType(), name);
				if (m == null) continue;
				any = true;
				object r = Invoke(mb, m, m.GetParameters().Length == 1 ? new object[] { value } : null);
				if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r, name);
			}
			return any;
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			Coroutine c = new Coroutine { m_owner = owner, m_routine = routine, m_methodName = methodName };
			if (owner.m_gameObject != null && !owner.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				c.m_done = true;
				return c;
			}
			s_coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.m_routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more) { Finish(c); return; }
			object y = c.m_routine.Current;
			c.m_wait = y;
			if (y is WaitForSeconds) c.m_resumeTime = Time.time + ((WaitForSeconds)y).m_seconds;
			else if (y is IEnumerator) c.m_wait = StartCoroutine(c.m_owner, (IEnumerator)y, null);
			c.m_resumeFrame = Time.frameCount + 1;
		}

		static void Finish(Coroutine c) { c.m_done = true; s_coroutines.Remove(c); }

		static bool Ready(Coroutine c)
		{
			object w = c.m_wait;
			if (w is WaitForSeconds) return Time.time >= c.m_resumeTime;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is Coroutine) return ((Coroutine)w).m_done;
			return Time.frameCount >= c.m_resumeFrame;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (c.m_done) continue;
				MonoBehaviour o = c.m_owner;
				if (o.m_destroyed || o.m_gameObject == null || !o.m_gameObject.activeInHierarchy) { Finish(c); continue; }
				if (Ready(c)) Step(c);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_coroutines.ToArray())
				if (c.m_owner == (object)owner && match(c)) Finish(c);
		}

		// ---- Invoke ----
		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
		{
			s_invokes.Add(new InvokeEntry { owner = owner, name = name, time = Time.time + time, rate = rate });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			foreach (InvokeEntry e in s_invokes) if (e.owner == (object)owner && (name == null || e.name == name)) e.cancelled = true;
			s_invokes.RemoveAll(e => e.cancelled);
		}
		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			return s_invokes.Exists(e => !e.cancelled && e.owner == (object)owner && (name == null || e.name == name));
		}
		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (e.cancelled) continue;
				if (e.owner.m_destroyed) { e.cancelled = true; continue; }
				if (Time.time < e.time) continue;
				if (e.rate > 0f) e.time += e.rate; else e.cancelled = true;
				if (!e.owner.m_gameObject.activeInHierarchy) continue;
				MethodInfo m = FindMethod(e.owner.GetType(), e.name);
				if (m == null || m.GetParameters().Length != 0) { Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called."); continue; }
				object r = Invoke(e.owner, m, null);
				if (r is IEnumerator) StartCoroutine(e.owner, (IEnumerator)r, e.name);
			}
			s_invokes.RemoveAll(e => e.cancelled);
		}

		// ---- destroy ----
		internal static void ScheduleDestroy(Object o, float t) { s_destroys.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in s_destroys.ToArray())
				if (Time.time >= d.Value || d.Value - Time.time < 1e-6f)
				{
					s_destroys.Remove(d);
					DestroyNow(d.Key);
				}
		}

		internal static void DestroyNow(Object o)
		{
			if (o.m_destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
				DestroyTree(go, go.activeInHierarchy);
				return;
			}
			if (o is Transform) { Debug.LogError("Can't destroy Transform component of '" + o.name + "'."); return; }
			Component c = o as Component;
			if (c != null)
			{
				DestroyComponent(c, c.m_gameObject != null && c.m_gameObject.activeInHierarchy);
				if (c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
				return;
			}
			o.m_destroyed = true;
		}

		static void DestroyTree(GameObject go, bool active)
		{
			foreach (Transform t in go.transform.m_children.ToArray()) DestroyTree(t.m_gameObject, active && t.m_gameObject.m_activeSelf);
			foreach (Component c in go.m_components.ToArray()) DestroyComponent(c, active);
			go.m_destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c.m_destroyed) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (active && mb.m_enabled && mb.m_awoken) Call(mb, "OnDisable");
				if (mb.m_awoken) Call(mb, "OnDestroy");
				StopCoroutines(mb, x => true);
				CancelInvoke(mb, null);
			}
			c.m_destroyed = true;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).m_gameObject : null);
			if (src == null)
			{
				Object copy = original.CloneMemberwise();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> comps = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(src, null, map, comps);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = src.transform.position;
			root.transform.localRotation = src.transform.rotation;
			foreach (KeyValuePair<Component, Component> p in comps) CopyFields(p.Key, p.Value, map);
			foreach (KeyValuePair<Component, Component> p in comps)
			{
				MonoBehaviour mb = p.Value as MonoBehaviour;
				if (mb != null) s_behaviours.Add(mb);
			}
			foreach (KeyValuePair<Component, Component> p in comps)
			{
				MonoBehaviour mb = p.Value as MonoBehaviour;
				if (mb != null && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy) Wake(mb);
			}
			object result;
			map.TryGetValue(original, out result);
			return (Object)result;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> comps)
		{
			GameObject go = new GameObject(src.name);
			go.m_activeSelf = src.m_activeSelf;
			go.m_placeholder = src.m_placeholder;
			go.tag = src.tag;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform t = go.transform;
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component n;
				try { n = CreateComponent(c.GetType(), go); }
				catch (TargetInvocationException e) { Debug.LogException(e.InnerException); continue; }
				go.m_components.Add(n);
				map[c] = n;
				comps.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in src.transform.m_children) CloneTree(child.m_gameObject, t, map, comps);
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			Behaviour sb = src as Behaviour;
			if (sb != null) ((Behaviour)dst).m_enabled = sb.m_enabled;
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields without [SerializeField] are copied too, as are types Unity
					// does not serialize, such as dictionaries; Unity's Instantiate carries over
					// only serialized fields, so a Unity clone keeps the values that its own field
					// initializers give for the rest.
					if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object r;
			if (map.TryGetValue(v, out r)) return r;
			Array a = v as Array;
			if (a != null && a.Rank == 1)
			{
				Array n = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < n.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			Type vt = v.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v, n = (IList)Activator.CreateInstance(vt);
				bool refs = !vt.GetGenericArguments()[0].IsValueType;
				foreach (object x in src) n.Add(refs ? Remap(x, map) : x);
				return n;
			}
			// Any other value is handed back as it is, so an instance of a [Serializable] class
			// ends up shared by the original and the clone, whereas Unity gives the clone its own
			// copy of such a value.
			return v;
		}

		// Application.LoadLevel: at the end of the frame the scene's roots go, except those kept by DontDestroyOnLoad.
		internal static void UnloadScene(int level)
		{
			s_levelToLoad = level;
			foreach (GameObject go in Roots) if (!go.m_dontDestroyOnLoad) ScheduleDestroy(go, 0f);
		}
	}
}
