// Stand-in for the Unity engine's services that the game's scripts call: Time, Input, PlayerPrefs
// (saved to a file that later runs read back), Application (level loads), Screen, SystemInfo and
// Debug. A plain stand-in, not the engine; the host (Host.cs) sets what a device would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A class, not a static one: a script holds a field of this type.</summary>
	public class Time
	{
		/// <summary>The frame's seconds times timeScale; inside FixedUpdate the fixed step.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static readonly List<Touch> touchList = new List<Touch>();

		public static int touchCount => touchList.Count;
		public static Touch[] touches => touchList.ToArray();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		public static bool GetKeyUp(KeyCode key) => up.Contains(key);

		public static Touch GetTouch(int index) => touchList[index];

		internal static void Clear()
		{
			down.Clear();
			up.Clear();
			touchList.Clear();
		}
	}

	public class PlayerPrefs
	{
		static Dictionary<string, object> values;

		/// <summary>Host: the file that Save writes and a later run reads back.</summary>
		public static string FilePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, object> Values => values ??= Load();

		public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => Values.TryGetValue(key, out object v) && v is float f ? f : 0;

		public static string GetString(string key) => Values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void SetFloat(string key, float value) => Values[key] = value;

		public static void SetString(string key, string value) => Values[key] = value;

		public static void DeleteAll() => Values.Clear();

		/// <summary>One line a key: key, type and value, separated by tabs.</summary>
		public static void Save() => File.WriteAllLines(FilePath, Values.Select(p =>
			string.Join("\t", p.Key, p.Value.GetType().Name, Convert.ToString(p.Value, CultureInfo.InvariantCulture))));

		static Dictionary<string, object> Load()
		{
			var loaded = new Dictionary<string, object>();
			if (File.Exists(FilePath))
				foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)).Where(f => f.Length == 3))
					loaded[f[0]] = f[1] == "Int32" ? int.Parse(f[2], CultureInfo.InvariantCulture)
						: f[1] == "Single" ? float.Parse(f[2], CultureInfo.InvariantCulture) : f[2];
			return loaded;
		}
	}

	public class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Takes effect at the end of the frame: the scene is destroyed (OnDestroy runs).</summary>
		public static void LoadLevel(string name) => Host.RequestLoad(Host.IndexOf(name));

		public static void LoadLevel(int index) => Host.RequestLoad(index);

		public static void Quit() => Host.Quit();
	}

	public class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
	}

	public class SystemInfo
	{
		public static string deviceModel { get; set; } = "PC";
	}

	public class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		/// <summary>Draws only in the editor's scene view: nothing here.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
