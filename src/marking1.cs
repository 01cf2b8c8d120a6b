/*
 * Draws rotated marker icons over a minimap area during the GUI pass: one for the transform in me
 * and one for each of the seven transforms a1 to a7. Each object's world position is projected
 * through the camera on this object and mapped into the screen rectangle that the minimap camera
 * covers. Its icon is then drawn turned to follow that object's heading. Nothing is drawn while
 * the minimap camera is disabled, and GUI.matrix is restored after every marker so rotations never
 * carry over to the next one. Start, Update and Main are empty.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class marking1 : MonoBehaviour
{
	/// <summary>
	/// The object drawn with meArrow as a larger 8 by 8 icon, centred on its mapped point.
	/// </summary>
	public Transform me = null;
	public Texture2D meArrow = null;
	/// <summary>
	/// Its enabled flag gates all drawing, and its normalized rect places the markers on screen.
	/// </summary>
	public Camera minimap = null;
	/// <summary>
	/// a1 to a7 each get a 5 by 5 aiarrow icon; each is dereferenced in OnGUI whenever the minimap
	/// is enabled, so all seven need to be assigned by then.
	/// </summary>
	public Transform a1 = null;
	public Transform a2 = null;
	public Transform a3 = null;
	public Transform a4 = null;
	public Transform a5 = null;
	public Transform a6 = null;
	public Transform a7 = null;
	public Texture2D aiarrow = null;

	public marking1()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Unity may call this several times per frame, once per GUI event, and the projection and
	/// drawing steps are redone on every call.
	/// </summary>
	public virtual void OnGUI()
	{
		if (this.minimap.enabled)
		{
			// Projects through the camera component on this object, giving x and y in the range 0
			// to 1 across its view.
			Vector3 pos = this.camera.WorldToViewportPoint(this.me.transform.position);
			// Subtracting 180 offsets the yaw, so a yaw of 90 degrees rotates the icon by -90
			// degrees.
			float angle = this.me.transform.eulerAngles.y - 180;
			// Saved so that the rotation applied below affects only this marker.
			Matrix4x4 matrixBackup = GUI.matrix;
			Vector2 pivotPoint = default(Vector2);
			// Maps viewport x into the minimap rect: with rect x 0.75, width 0.25, pos.x 0.5 and a
			// 1000 pixel wide screen, this gives 1000 * (0.75 + 0.125) = 875.
			pivotPoint.x = Screen.width * (this.minimap.rect.x + pos.x * this.minimap.rect.width);
			// GUI y grows downward while viewport and rect y grow upward, hence the 1 minus; rect
			// y 0.75, height 0.25 and pos.y 0.5 on a 600 pixel screen give 600 * (1 - 0.875) = 75.
			pivotPoint.y = Screen.height * (1 - (this.minimap.rect.y + pos.y * this.minimap.rect.height));
			// Rotates the GUI matrix about the marker point, so the icon spins in place rather
			// than around the screen origin.
			GUIUtility.RotateAroundPivot(angle, pivotPoint);
			// Subtracting 4 on both axes centres the 8 by 8 icon on the pivot.
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos.x * this.minimap.rect.width) - 4f, Screen.height * (1 - (this.minimap.rect.y + pos.y * this.minimap.rect.height)) - 4f, 8, 8), this.meArrow);
			// Restoring here keeps this rotation from being applied to the a1 marker as well.
			GUI.matrix = matrixBackup;
			// The a1 marker repeats the same projection, heading and pivot steps using its own
			// transform.
			Vector3 pos1 = this.camera.WorldToViewportPoint(this.a1.transform.position);
			float angle1 = this.a1.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup1 = GUI.matrix;
			Vector2 pivotPoint1 = default(Vector2);
			pivotPoint1.x = Screen.width * (this.minimap.rect.x + pos1.x * this.minimap.rect.width);
			pivotPoint1.y = Screen.height * (1 - (this.minimap.rect.y + pos1.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle1, pivotPoint1);
			// The 5 by 5 rect is shifted 0.5 left and 7.5 up, so its centre sits 2 pixels right of
			// and 5 pixels above the pivot, and that offset turns together with the icon.
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos1.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos1.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			// Each marker restores its own saved matrix before the next one starts.
			GUI.matrix = matrixBackup1;
			// a2 to a7 repeat the a1 steps unchanged, differing only in which transform is read.
			Vector3 pos2 = this.camera.WorldToViewportPoint(this.a2.transform.position);
			float angle2 = this.a2.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup2 = GUI.matrix;
			Vector2 pivotPoint2 = default(Vector2);
			pivotPoint2.x = Screen.width * (this.minimap.rect.x + pos2.x * this.minimap.rect.width);
			pivotPoint2.y = Screen.height * (1 - (this.minimap.rect.y + pos2.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle2, pivotPoint2);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos2.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos2.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			GUI.matrix = matrixBackup2;
			Vector3 pos3 = this.camera.WorldToViewportPoint(this.a3.transform.position);
			float angle3 = this.a3.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup3 = GUI.matrix;
			Vector2 pivotPoint3 = default(Vector2);
			pivotPoint3.x = Screen.width * (this.minimap.rect.x + pos3.x * this.minimap.rect.width);
			pivotPoint3.y = Screen.height * (1 - (this.minimap.rect.y + pos3.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle3, pivotPoint3);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos3.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos3.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			GUI.matrix = matrixBackup3;
			Vector3 pos4 = this.camera.WorldToViewportPoint(this.a4.transform.position);
			float angle4 = this.a4.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup4 = GUI.matrix;
			Vector2 pivotPoint4 = default(Vector2);
			pivotPoint4.x = Screen.width * (this.minimap.rect.x + pos4.x * this.minimap.rect.width);
			pivotPoint4.y = Screen.height * (1 - (this.minimap.rect.y + pos4.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle4, pivotPoint4);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos4.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos4.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			GUI.matrix = matrixBackup4;
			Vector3 pos5 = this.camera.WorldToViewportPoint(this.a5.transform.position);
			float angle5 = this.a5.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup5 = GUI.matrix;
			Vector2 pivotPoint5 = default(Vector2);
			pivotPoint5.x = Screen.width * (this.minimap.rect.x + pos5.x * this.minimap.rect.width);
			pivotPoint5.y = Screen.height * (1 - (this.minimap.rect.y + pos5.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle5, pivotPoint5);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos5.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos5.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			GUI.matrix = matrixBackup5;
			Vector3 pos6 = this.camera.WorldToViewportPoint(this.a6.transform.position);
			float angle6 = this.a6.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup6 = GUI.matrix;
			Vector2 pivotPoint6 = default(Vector2);
			pivotPoint6.x = Screen.width * (this.minimap.rect.x + pos6.x * this.minimap.rect.width);
			pivotPoint6.y = Screen.height * (1 - (this.minimap.rect.y + pos6.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle6, pivotPoint6);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos6.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos6.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			GUI.matrix = matrixBackup6;
			// The a7 block is the last; its position and heading come from a7 alone.
			Vector3 pos7 = this.camera.WorldToViewportPoint(this.a7.transform.position);
			float angle7 = this.a7.transform.eulerAngles.y - 180;
			Matrix4x4 matrixBackup7 = GUI.matrix;
			Vector2 pivotPoint7 = default(Vector2);
			pivotPoint7.x = Screen.width * (this.minimap.rect.x + pos7.x * this.minimap.rect.width);
			pivotPoint7.y = Screen.height * (1 - (this.minimap.rect.y + pos7.y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot(angle7, pivotPoint7);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + pos7.x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + pos7.y * this.minimap.rect.height)) - 7.5f, 5, 5), this.aiarrow);
			// This final restore leaves GUI.matrix as it was for any GUI drawing that runs after
			// this method.
			GUI.matrix = matrixBackup7;
		}
	}

	public virtual void Main()
	{
	}
}
