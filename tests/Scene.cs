// Test helpers: every test starts from a clean scene and clean prefs (the engine stand-in holds
// global state, so tests run one at a time), and builds objects as the level would.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
		Host.Reset();
	}

	protected static T Add<T>(string name = null, string tag = "Untagged") where T : Component =>
		new GameObject(name ?? typeof(T).Name) { tag = tag }.AddComponent<T>();

	protected static T[] Many<T>(int count, string name) where T : Component =>
		Enumerable.Range(0, count).Select(i => Add<T>(name + i)).ToArray();

	protected static GameObject Object(string name = "object") => new GameObject(name);

	protected static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(seconds);
	}

	protected static void Enter(Component gate, Collider car) => gate.gameObject.SendMessage("OnTriggerEnter", car);
}

public static class Screens
{
	/// <summary>A click at a point given as fractions of the screen.</summary>
	public static void ClickAt(float x, float y) => Host.Click(Screen.width * x, Screen.height * y);

	public static bool Shows(string text) => GUI.drawn.Exists(d => d.text == text);
}
