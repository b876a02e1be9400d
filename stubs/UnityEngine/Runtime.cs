// Part of the stand-in for Unity's engine (UnityEngine): Time, Debug, Random, Screen, Input, Resources and script attributes.
// Debug writes to standard error, so that standard output stays for the Player's own screen text.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeSinceLevelLoad { get { return time; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Write("", message); }
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogError(object message, Object context) { Write("Error: ", message); }
		public static void LogException(Exception exception) { Write("Exception: ", exception); }
		public static void LogException(Exception exception, Object context) { Write("Exception: ", exception); }
		public static void Break() { }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		static void Write(string kind, object message) { Console.Error.WriteLine(kind + (message == null ? "Null" : message.ToString())); }
	}

	public static class Random
	{
		static System.Random s_rng = new System.Random();
		public static int seed { set { s_rng = new System.Random(value); } }
		public static float value { get { return (float)s_rng.NextDouble(); } }
		public static int Range(int min, int max) { return max <= min ? min : s_rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)s_rng.NextDouble() * (max - min); }
		public static int RandomRange(int min, int max) { return Range(min, max); }
		public static float RandomRange(float min, float max) { return Range(min, max); }
		public static Vector2 insideUnitCircle
		{
			get { double a = s_rng.NextDouble() * Math.PI * 2, r = Math.Sqrt(s_rng.NextDouble()); return new Vector2((float)(Math.Cos(a) * r), (float)(Math.Sin(a) * r)); }
		}
		public static Vector3 insideUnitSphere
		{
			get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
		}
		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
	}
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	// A portrait phone screen of 640 x 960.
	public static class Screen
	{
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 960;
		public static float dpi { get { return 326f; } }
		public static bool fullScreen { get; set; } = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2
	}
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	// No keyboard, mouse or touch reaches the game through Input: the Player clicks buttons through the UI plug-in.
	public static class Input
	{
		public static bool multiTouchEnabled { get; set; }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException("index"); }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static bool anyKey { get { return false; } }
		public static bool anyKeyDown { get { return false; } }
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetKey(string name) { return false; }
		public static bool GetKeyDown(string name) { return false; }
		public static bool GetKeyUp(string name) { return false; }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static float GetAxis(string name) { return 0f; }
		public static bool GetButton(string name) { return false; }
		public static bool GetButtonDown(string name) { return false; }
	}

	// Text assets are read from Resources/<path>.txt (or .json, .bytes, .xml, .csv) beside the program or in dataPath, and
	// are empty when there is no such file.
	// Art is not here: every other load gives an empty placeholder of the asked type. A prefab is an empty GameObject
	// whose scripts are unknown: it and its clones hand out any component the game asks them for (see GameObject.GetComponent).
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, TextFile(path) != null ? typeof(TextAsset) : typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			if (type == null || type == typeof(Object)) type = typeof(GameObject);
			string key = type.FullName + ":" + path;
			Object o;
			if (s_loaded.TryGetValue(key, out o) && o) return o;
			o = Placeholder(path, type);
			s_loaded[key] = o;
			return o;
		}
		// A text asset's file: Resources/<path>.txt (or .json, .bytes, .xml, .csv) beside the program or in dataPath.
		static string TextFile(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			foreach (string dir in new[] { Path.Combine(AppContext.BaseDirectory, "Resources"), Application.dataPath + "/Resources" })
				foreach (string ext in new[] { ".txt", ".json", ".bytes", ".xml", ".csv" })
				{
					string f = Path.Combine(dir, path + ext);
					if (File.Exists(f)) return f;
				}
			return null;
		}
		public static Object[] LoadAll(string path) { return new Object[0]; }
		public static Object[] LoadAll(string path, Type type) { return (Object[])Array.CreateInstance(type, 0); }
		public static void UnloadAsset(Object asset) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		internal static Object Placeholder(string path, Type type)
		{
			string name = path == null ? "" : path.Substring(path.LastIndexOf('/') + 1);
			Object o;
			if (type == typeof(GameObject)) o = new GameObject(name, true) { m_placeholder = true };
			else if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = new GameObject(name, true) { m_placeholder = true };
				o = go.GetComponent(type) ?? PlayerLoop.AddComponent(go, type);
			}
			else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(2, 2);
			else if (type == typeof(TextAsset)) { string f = TextFile(path); o = new TextAsset(f != null ? File.ReadAllBytes(f) : new byte[0]); }
			else o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
	}
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } }
}
