// The host's part of the engine stand-in: the scene, the frame loop and the input a device would
// give. The engine can't run here; the example and the tests lay a scene out with these calls and run
// frames. Awake runs when a behaviour first becomes active: at AddComponent on an active object, else
// when it is activated (a host sets a script's fields first on an inactive object, as the engine's
// scene load does). One frame: Awake (for any still waiting), Start, FixedUpdate per
// Time.fixedDeltaTime step, Update, due invokes and coroutines, LateUpdate, one OnGUI pass, then a
// level load asked for in the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Scheduled> scheduled = new List<Scheduled>();
		static readonly List<string> levels = new List<string>();
		static int frame;
		static double clock, fixedClock;
		static int? levelToLoad;

		/// <summary>True once Application.Quit was called.</summary>
		public static bool QuitRequested { get; private set; }

		internal static void Quit() => QuitRequested = true;

		/// <summary>A clean start: empty scene, clean prefs, time, input, screen and services.</summary>
		public static void Reset()
		{
			objects.Clear();
			scheduled.Clear();
			levels.Clear();
			frame = 0;
			clock = fixedClock = 0;
			levelToLoad = null;
			QuitRequested = false;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Input.Clear();
			GUI.click = null;
			GUI.drawn.Clear();
			GUI.matrix = Matrix4x4.identity;
			Screen.width = 1920;
			Screen.height = 1080;
			SystemInfo.deviceModel = "PC";
			PlayerPrefs.DeleteAll();
			Cloud.Analytics.UnityAnalytics.Reset();
			Everyplay.Reset();
			StartApp.StartAppWrapper.Reset();
			SmartLocalization.LanguageManager.Reset();
			InControl.InputManager.ActiveDevice = new InControl.InputDevice();
			InControl.UnityGyroAxisSource.Reset();
		}

		/// <summary>Marks the scene as the level of that name, as if the engine had loaded it.</summary>
		public static void OpenLevel(string name)
		{
			Application.loadedLevel = IndexOf(name);
			Application.loadedLevelName = name;
		}

		/// <summary>Input for the next frame.</summary>
		public static void KeyDown(KeyCode key) => Input.down.Add(key);

		public static void KeyUp(KeyCode key) => Input.up.Add(key);

		public static void Touch(TouchPhase phase, Vector2 position) => Input.touchList.Add(new Touch { phase = phase, position = position });

		/// <summary>A click at a screen point (GUI coordinates, y down) for the next OnGUI pass.</summary>
		public static void Click(float x, float y) => GUI.click = new Vector2(x, y);

		/// <summary>Runs one frame of that many seconds.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Everyplay.AnswerPermissionRequest();
			objects.ToList().ForEach(Wake);
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && Live(b)))
			{
				b.started = true;
				Call(b, "Start", null);
			}
			float frameDelta = Time.deltaTime;
			for (fixedClock += frameDelta; fixedClock >= Time.fixedDeltaTime - 1e-6; fixedClock -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				Send("FixedUpdate");
			}
			Time.deltaTime = frameDelta;
			Send("Update");
			foreach (Scheduled s in scheduled.ToList().Where(s => frame >= s.frame && clock >= s.time - 1e-6 && s.owner.gameObject.activeInHierarchy))
				s.Run();
			Send("LateUpdate");
			GUI.drawn.Clear();
			GUI.matrix = Matrix4x4.identity;
			Send("OnGUI");
			GUI.click = null;
			Input.Clear();
			frame++;
			if (levelToLoad is int level)
				Load(level);
		}

		/// <summary>Runs Awake on the object's behaviours and its children's that are active for the first time.</summary>
		internal static void Wake(GameObject o)
		{
			if (!o.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				b.awoken = true;
				Call(b, "Awake", null);
			}
			o.transform.children.ToList().ForEach(child => Wake(child.gameObject));
		}

		internal static void RequestLoad(int level) => levelToLoad = level;

		internal static int IndexOf(string level)
		{
			if (!levels.Contains(level))
				levels.Add(level);
			return levels.IndexOf(level);
		}

		static void Load(int level)
		{
			levelToLoad = null;
			foreach (MonoBehaviour b in Behaviours().Where(b => b.awoken))
				Call(b, "OnDestroy", null);
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			scheduled.Clear();
			Application.loadedLevel = level;
			Application.loadedLevelName = level < levels.Count ? levels[level] : "";
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy && !b.destroyed;

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
				if (Live(b))
					Call(b, message, null);
		}

		/// <summary>Calls a message method by name, private ones too, with or without its argument.</summary>
		internal static void Call(MonoBehaviour target, string name, object argument)
		{
			for (Type type = target.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				if (method == null)
					continue;
				try
				{
					method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return;
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeatRate) =>
			scheduled.Add(new Scheduled { owner = owner, method = method, time = clock + delay, repeatRate = repeatRate });

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var s = new Scheduled { owner = owner, routine = routine };
			scheduled.Add(s);
			s.Run();
		}

		/// <summary>An Invoke, InvokeRepeating or coroutine, due at a scaled time and frame.</summary>
		class Scheduled
		{
			public MonoBehaviour owner;
			public string method;
			public float repeatRate;
			public IEnumerator routine;
			public double time;
			public int frame;

			public void Run()
			{
				if (routine == null)
				{
					if (repeatRate > 0)
						time += repeatRate;
					else
						scheduled.Remove(this);
					Call(owner, method, null);
				}
				else if (!routine.MoveNext())
					scheduled.Remove(this);
				else if (routine.Current is WaitForSeconds wait)
					time = clock + wait.seconds;
				else
					frame = Host.frame + 1;
			}
		}
	}
}
