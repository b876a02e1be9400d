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
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;
		internal static void Advance(float dt)
		{
			frameCount++;
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception exception) { Write("Exception: ", exception); }
		static void Write(string kind, object message) { Console.Error.WriteLine(kind + (message == null ? "Null" : message.ToString())); }
	}

	public static class Random
	{
		static System.Random s_rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : s_rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)s_rng.NextDouble() * (max - min); }
		public static int RandomRange(int min, int max) { return Range(min, max); }
	}

	public struct Resolution
	{
		public int width, height;
	}

	// A portrait phone screen of 640 x 960.
	public static class Screen
	{
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 960;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	// No keyboard or touch reaches the game through Input: the Player clicks buttons through the UI plug-in.
	public static class Input
	{
		public static bool multiTouchEnabled { get; set; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}

	// Text assets are read from Resources/<path>.txt (or .json, .bytes, .xml, .csv) beside the program or in dataPath, and
	// are empty when there is no such file.
	// Art is not here: every other load gives an empty placeholder of the asked type. A prefab is an empty GameObject
	// whose scripts are unknown: it and its clones hand out any component the game asks them for (see GameObject.GetComponent).
	// Where the game gathers a prefab's parts and picks them by name, Resources/<path>.prefab names them, one a line:
	// the part's path in the prefab and the engine components it holds (for example "bei01 ParticleSystem").
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
		static readonly HashSet<string> s_captionImages = new HashSet<string> { "zidong", "zhengxin" };

		public static Object Load(string path) { return Load(path, TextFile(path) != null ? typeof(TextAsset) : typeof(GameObject)); }
		public static Object Load(string path, Type type)
		{
			if (type == null || type == typeof(Object)) type = typeof(GameObject);
			// Caption images (BtnTexture/<caption>) are optional art the game probes for and writes the caption as text
			// without; only those the game names by image rather than by text ship, so other captions stay text.
			if (path != null && path.StartsWith("BtnTexture/") && !s_captionImages.Contains(path.Substring("BtnTexture/".Length))) return null;
			string key = type.FullName + ":" + path;
			Object o;
			if (s_loaded.TryGetValue(key, out o) && o) return o;
			o = Placeholder(path, type);
			s_loaded[key] = o;
			return o;
		}
		// A text asset's file: Resources/<path>.txt (or .json, .bytes, .xml, .csv) beside the program or in dataPath.
		static string TextFile(string path) { return ResourceFile(path, ".txt", ".json", ".bytes", ".xml", ".csv"); }
		static string ResourceFile(string path, params string[] exts)
		{
			if (string.IsNullOrEmpty(path)) return null;
			foreach (string dir in new[] { Path.Combine(AppContext.BaseDirectory, "Resources"), Application.dataPath + "/Resources" })
				foreach (string ext in exts)
				{
					string f = Path.Combine(dir, path + ext);
					if (File.Exists(f)) return f;
				}
			return null;
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		internal static Object Placeholder(string path, Type type)
		{
			string name = path == null ? "" : path.Substring(path.LastIndexOf('/') + 1);
			Object o;
			if (type == typeof(GameObject)) o = Parts(new GameObject(name, true) { m_placeholder = true }, path);
			else if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = new GameObject(name, true) { m_placeholder = true };
				o = go.GetComponent(type) ?? PlayerLoop.AddComponent(go, type);
			}
			else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(2, 2, TextureFormat.RGBA32, false);
			else if (type == typeof(TextAsset)) { string f = TextFile(path); o = new TextAsset(f != null ? File.ReadAllBytes(f) : new byte[0]); }
			else o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
		static GameObject Parts(GameObject go, string path)
		{
			string f = ResourceFile(path, ".prefab");
			if (f != null)
				foreach (string line in File.ReadAllLines(f))
				{
					string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					for (int i = 1; i < words.Length; i++)
						PlayerLoop.AddComponent(go.transform.Find(words[0]).gameObject, typeof(GameObject).Assembly.GetType("UnityEngine." + words[i], true));
				}
			return go;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
