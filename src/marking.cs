/*
 * Draws heading arrows on a minimap on each GUI pass: one for me and one each for a1 through a10.
 * Each position is projected to viewport coordinates through the camera attached to this object,
 * mapped into the minimap camera's screen rectangle, and flipped because GUI y grows downward. The
 * GUI matrix is saved, rotated about that point by the transform's yaw, used for one DrawTexture,
 * then restored, so no block inherits another's rotation. The minimap and transform fields are
 * read without null checks.
 */
using System;

[Serializable]
public class marking : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Its position and yaw place the larger arrow, which is drawn with meArrow.
	/// </summary>
	public UnityEngine.Transform me;
	/// <summary>
	/// Drawn 8 by 8 pixels and centred on me's minimap point.
	/// </summary>
	public UnityEngine.Texture2D meArrow;
	/// <summary>
	/// Only its enabled flag and rect are read; the rect gives the minimap's place on screen as
	/// fractions of the screen size.
	/// </summary>
	public UnityEngine.Camera minimap;
	/// <summary>
	/// a1 through a10 each get one aiarrow mark, placed and turned by their own position and yaw.
	/// </summary>
	public UnityEngine.Transform a1;
	public UnityEngine.Transform a2;
	public UnityEngine.Transform a3;
	public UnityEngine.Transform a4;
	public UnityEngine.Transform a5;
	public UnityEngine.Transform a6;
	public UnityEngine.Transform a7;
	public UnityEngine.Transform a8;
	public UnityEngine.Transform a9;
	public UnityEngine.Transform a10;
	/// <summary>
	/// Drawn 5 by 5 pixels for each of a1 through a10.
	/// </summary>
	public UnityEngine.Texture2D aiarrow;
	public void Start()
	{
	}
	public void Update()
	{
	}
	public void OnGUI()
	{
		// Checked once per OnGUI call, so disabling the minimap camera hides all eleven arrows
		// together.
		if(minimap.enabled)
		{
			// Viewport x and y run from 0 to 1 across the view of the camera attached to this
			// object; z is not used.
			UnityEngine.Vector3 pos = camera.WorldToViewportPoint(me.transform.position);
			// Yaw minus 180 degrees, so yaw 0 becomes -180 and yaw 90 becomes -90; the texture
			// follows the heading with a half-turn offset.
			float angle = me.transform.eulerAngles.y - 180;
			// Kept so the rotation below can be undone before the next arrow is drawn.
			UnityEngine.Matrix4x4 matrixBackup = UnityEngine.GUI.matrix;
			// The viewport point is scaled into the minimap rect, then into pixels, with y
			// flipped. Example: a 1920 by 1080 screen, rect (0.75, 0.75, 0.25, 0.25) and pos (0.5,
			// 0.5) give x = 1920 * 0.875 = 1680 and y = 1080 * (1 - 0.875) = 135.
			UnityEngine.Vector2 pivotPoint = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos.y * minimap.rect.height)));
			// Folds a rotation about the pivot into GUI.matrix, so the next DrawTexture is turned
			// around that point.
			UnityEngine.GUIUtility.RotateAroundPivot(angle,pivotPoint);
			// The 8x8 rect's corner sits 4 pixels left of and above the pivot, so the arrow is
			// centred on that point and turns in place.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos.x * minimap.rect.width) - 4f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos.y * minimap.rect.height)) - 4f,8,8),meArrow);
			// Restoring here stops the me arrow's rotation from adding onto the a1 arrow's.
			UnityEngine.GUI.matrix = matrixBackup;
			// The a1 block repeats the same steps with its own locals.
			UnityEngine.Vector3 pos1 = camera.WorldToViewportPoint(a1.transform.position);
			float angle1 = a1.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup1 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint1 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos1.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos1.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle1,pivotPoint1);
			// The 5 by 5 rect spans from 0.5 pixels left of the pivot to 4.5 right of it, and from
			// 7.5 to 2.5 pixels above it. The mark therefore sits off the pivot and swings around
			// it as the yaw changes, rather than turning in place.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos1.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos1.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup1;
			// The blocks for a2 through a10 differ only in the transform they read. Each one
			// restores the matrix it saved before the next block begins, so block order does not
			// change where the marks land.
			UnityEngine.Vector3 pos2 = camera.WorldToViewportPoint(a2.transform.position);
			float angle2 = a2.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup2 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint2 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos2.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos2.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle2,pivotPoint2);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos2.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos2.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup2;
			UnityEngine.Vector3 pos3 = camera.WorldToViewportPoint(a3.transform.position);
			float angle3 = a3.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup3 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint3 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos3.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos3.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle3,pivotPoint3);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos3.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos3.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup3;
			UnityEngine.Vector3 pos4 = camera.WorldToViewportPoint(a4.transform.position);
			float angle4 = a4.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup4 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint4 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos4.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos4.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle4,pivotPoint4);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos4.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos4.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup4;
			UnityEngine.Vector3 pos5 = camera.WorldToViewportPoint(a5.transform.position);
			float angle5 = a5.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup5 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint5 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos5.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos5.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle5,pivotPoint5);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos5.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos5.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup5;
			UnityEngine.Vector3 pos6 = camera.WorldToViewportPoint(a6.transform.position);
			float angle6 = a6.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup6 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint6 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos6.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos6.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle6,pivotPoint6);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos6.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos6.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup6;
			UnityEngine.Vector3 pos7 = camera.WorldToViewportPoint(a7.transform.position);
			float angle7 = a7.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup7 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint7 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos7.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos7.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle7,pivotPoint7);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos7.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos7.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup7;
			UnityEngine.Vector3 pos8 = camera.WorldToViewportPoint(a8.transform.position);
			float angle8 = a8.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup8 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint8 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos8.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos8.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle8,pivotPoint8);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos8.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos8.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup8;
			UnityEngine.Vector3 pos9 = camera.WorldToViewportPoint(a9.transform.position);
			float angle9 = a9.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup9 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint9 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos9.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos9.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle9,pivotPoint9);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos9.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos9.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			UnityEngine.GUI.matrix = matrixBackup9;
			// Tracking another transform needs a new field and another copy of this block with the
			// same offsets.
			UnityEngine.Vector3 pos10 = camera.WorldToViewportPoint(a10.transform.position);
			float angle10 = a10.transform.eulerAngles.y - 180;
			UnityEngine.Matrix4x4 matrixBackup10 = UnityEngine.GUI.matrix;
			UnityEngine.Vector2 pivotPoint10 = new UnityEngine.Vector2(UnityEngine.Screen.width * (minimap.rect.x + pos10.x * minimap.rect.width),UnityEngine.Screen.height * (1 - (minimap.rect.y + pos10.y * minimap.rect.height)));
			UnityEngine.GUIUtility.RotateAroundPivot(angle10,pivotPoint10);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * (minimap.rect.x + pos10.x * minimap.rect.width) - 0.5f,UnityEngine.Screen.height * (1 - (minimap.rect.y + pos10.y * minimap.rect.height)) - 7.5f,5,5),aiarrow);
			// Leaves GUI.matrix as it was when OnGUI began, for any GUI drawing that follows.
			UnityEngine.GUI.matrix = matrixBackup10;
		}
	}
}
