// Part of the stand-in for Unity's engine (UnityEngine): Application and PlayerPrefs.
// Paths: persistentDataPath is the folder named by the environment variable UNITY_PERSISTENT_DATA_PATH when it is set,
// else the folder "persistent" beside the program; it is created when first asked for.
// The platform is WindowsPlayer (the game's desktop branch), and dataPath is persistentDataPath + "/Data": the game's
// desktop branch keeps its files beside the executable (dataPath + "/..": exdbg.txt, ExtData/, ExtResource/, UserSaveData/),
// and so they land in persistentDataPath. PlayerPrefs live in PlayerPrefs.txt in persistentDataPath.
// Application.Quit sends OnApplicationQuit and sets PlayerLoop.QuitRequested; the Player ends its run on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static string s_persistent;

		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate { get; set; } = -1;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static int loadedLevel { get; private set; }

		static string Beside(string name) { return Path.Combine(AppContext.BaseDirectory, name).Replace('\\', '/'); }
		public static string dataPath { get { return persistentDataPath + "/Data"; } }
		public static string persistentDataPath
		{
			get
			{
				if (s_persistent == null)
				{
					string env = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
					s_persistent = (string.IsNullOrEmpty(env) ? Beside("persistent") : Path.GetFullPath(env)).Replace('\\', '/').TrimEnd('/');
					Directory.CreateDirectory(s_persistent + "/Data");
				}
				return s_persistent;
			}
		}

		public static void Quit()
		{
			foreach (GameObject go in PlayerLoop.Roots) go.BroadcastMessage("OnApplicationQuit", null, SendMessageOptions.DontRequireReceiver);
			PlayerPrefs.Save();
			PlayerLoop.RequestQuit();
		}
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
		// No scene files here: loading a level clears the scene at the end of the frame (but what DontDestroyOnLoad keeps),
		// then PlayerLoop.LevelBuilder builds the level asked for.
		public static void LoadLevel(int index)
		{
			PlayerLoop.UnloadScene(index);
			loadedLevel = index;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_values;

		static string FilePath { get { return Application.persistentDataPath + "/PlayerPrefs.txt"; } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_values == null)
				{
					s_values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) s_values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
						}
				}
				return s_values;
			}
		}
		static void Set(string key, string v) { Values[key] = v; Save(); }
		static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }

		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static int GetInt(string key, int defaultValue) { int v; return int.TryParse(Get(key), out v) ? v : defaultValue; }
		internal static void Save()
		{
			if (s_values == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in s_values) sb.Append(Uri.EscapeDataString(kv.Key)).Append('\t').Append(Uri.EscapeDataString(kv.Value)).Append('\n');
			File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
		}
	}
}
