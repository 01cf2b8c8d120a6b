// Stand-ins for the engine's UI and event system (UnityEngine.UI Text and Slider, EventSystems
// EventSystem), its analytics service (UnityEngine.Cloud.Analytics, which keeps what was sent) and
// the UnityScript.Lang namespace that some scripts name. Plain stand-ins, written from the calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}

	public class Slider : Behaviour
	{
		public float value { get; set; }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		/// <summary>The event system of the scene.</summary>
		public static EventSystem current =>
			Host.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<EventSystem>()).FirstOrDefault(e => e != null);

		public GameObject currentSelectedGameObject { get; private set; }

		public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
	}
}

namespace UnityEngine.Cloud.Analytics
{
	/// <summary>Analytics service stand-in: nothing leaves the machine; what was sent is kept.</summary>
	public static class UnityAnalytics
	{
		public static string projectId { get; private set; }
		public static readonly List<(string name, IDictionary<string, object> parameters)> events = new List<(string, IDictionary<string, object>)>();

		public static void StartSDK(string appId) => projectId = appId;

		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) => events.Add((customEventName, eventData));

		internal static void Reset()
		{
			projectId = null;
			events.Clear();
		}
	}
}

namespace UnityScript.Lang
{
	/// <summary>Only the namespace is used; this type makes it exist.</summary>
	public class Extensions
	{
	}
}
