// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUIUtility, GUIStyle, GUISkin, Texture,
// GUIText, GUITexture). Nothing is rendered: each OnGUI pass is recorded (kind, rect, text or
// texture, matrix) for the host to read, and a host click falls on the first button that holds it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		internal static Vector2? click;

		/// <summary>Host: what the last OnGUI pass drew, in order.</summary>
		public static readonly List<Drawing> drawn = new List<Drawing>();

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static GUISkin skin { get; set; }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add(new Drawing("Button", position, text, null, matrix));
			if (click is Vector2 point && position.Contains(point))
			{
				click = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(new Drawing("Label", position, text, null, matrix));

		public static void DrawTexture(Rect position, Texture image) => drawn.Add(new Drawing("Texture", position, null, image, matrix));

		public record Drawing(string kind, Rect rect, string text, Texture texture, Matrix4x4 matrix);
	}

	public class GUIUtility
	{
		/// <summary>Turns GUI.matrix by angle degrees about a screen point.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) =>
			GUI.matrix = Matrix4x4.Translation(pivotPoint.x, pivotPoint.y) * Matrix4x4.Rotation(Quaternion.Euler(0, 0, angle))
				* Matrix4x4.Translation(-pivotPoint.x, -pivotPoint.y) * GUI.matrix;
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
	}

	public class GUITexture : Behaviour
	{
		/// <summary>Host: the texture's rect in screen pixels.</summary>
		public Rect pixelInset { get; set; }

		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y));
	}
}
