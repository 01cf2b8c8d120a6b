using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class marking1 : MonoBehaviour
{
	public Transform me = null;
	public Texture2D meArrow = null;
	public Camera minimap = null;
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
	/// Draws the player and rival arrows on the minimap, only while the minimap camera is enabled.
	/// </summary>
	public virtual void OnGUI()
	{
		bool hr = true;
		if (this.minimap.enabled == hr)
		{
			// Viewport position is 0..1 with origin at bottom-left; it is scaled into the
			// minimap's screen rectangle below.
			Vector3 Pmte = this.camera.WorldToViewportPoint((Vector3)this.me.transform.position);
			// Arrow turns with the car's yaw; the 180 offset aligns the texture's drawn direction
			// with the heading.
			float deg = this.me.transform.eulerAngles.y - (float)180;
			// Saved so the rotation below applies to this one arrow only; without restoring it,
			// every later arrow would inherit this rotation.
			Matrix4x4 mtxS = GUI.matrix;
			Vector2 veccenterr = default(Vector2);
			// Example: Screen.width 800, rect.x 0.7, rect.width 0.3, viewport x 0.5 gives 800 *
			// (0.7 + 0.15) = 680.
			veccenterr.@x = Screen.width * (this.minimap.rect.x + Pmte.@x * this.minimap.rect.width);
			// GUI y grows downward, so it is flipped. Example: Screen.height 600, rect.y 0.7,
			// rect.height 0.3, viewport y 0.5 gives 600 * (1 - 0.85) = 90.
			veccenterr.@y = Screen.height * (1 - (this.minimap.rect.y + Pmte.@y * this.minimap.rect.height));
			// Rotates the GUI matrix around the arrow's screen point so the texture spins in place
			// rather than around the screen origin.
			GUIUtility.RotateAroundPivot((float)deg, (Vector2)veccenterr);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmte.@x * this.minimap.rect.width) - 4f, Screen.height * (1 - (this.minimap.rect.y + Pmte.@y * this.minimap.rect.height)) - 4f, (float)8, (float)8), (Texture)this.meArrow);
			// Restores the unrotated matrix before the next marker is placed.
			GUI.matrix = mtxS;
			// Each rival repeats the same steps: project, take the yaw, save the matrix, rotate
			// around its point, draw with the rival texture, restore.
			Vector3 Pmta1 = this.camera.WorldToViewportPoint((Vector3)this.a1.transform.position);
			float degta1 = this.a1.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta1 = GUI.matrix;
			Vector2 veccentterta1 = default(Vector2);
			veccentterta1.@x = Screen.width * (this.minimap.rect.x + Pmta1.@x * this.minimap.rect.width);
			veccentterta1.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta1.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta1, (Vector2)veccentterta1);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta1.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta1.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta1;
			Vector3 Pmta2 = this.camera.WorldToViewportPoint((Vector3)this.a2.transform.position);
			float degta2 = this.a2.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta2 = GUI.matrix;
			Vector2 veccentterta2 = default(Vector2);
			veccentterta2.@x = Screen.width * (this.minimap.rect.x + Pmta2.@x * this.minimap.rect.width);
			veccentterta2.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta2.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta2, (Vector2)veccentterta2);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta2.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta2.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta2;
			Vector3 Pmta3 = this.camera.WorldToViewportPoint((Vector3)this.a3.transform.position);
			float degta3 = this.a3.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta3 = GUI.matrix;
			Vector2 veccentterta3 = default(Vector2);
			veccentterta3.@x = Screen.width * (this.minimap.rect.x + Pmta3.@x * this.minimap.rect.width);
			veccentterta3.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta3.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta3, (Vector2)veccentterta3);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta3.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta3.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta3;
			Vector3 Pmta4 = this.camera.WorldToViewportPoint((Vector3)this.a4.transform.position);
			float degta4 = this.a4.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta4 = GUI.matrix;
			Vector2 veccentterta4 = default(Vector2);
			veccentterta4.@x = Screen.width * (this.minimap.rect.x + Pmta4.@x * this.minimap.rect.width);
			veccentterta4.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta4.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta4, (Vector2)veccentterta4);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta4.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta4.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta4;
			Vector3 Pmta5 = this.camera.WorldToViewportPoint((Vector3)this.a5.transform.position);
			float degta5 = this.a5.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta5 = GUI.matrix;
			Vector2 veccentterta5 = default(Vector2);
			veccentterta5.@x = Screen.width * (this.minimap.rect.x + Pmta5.@x * this.minimap.rect.width);
			veccentterta5.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta5.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta5, (Vector2)veccentterta5);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta5.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta5.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta5;
			Vector3 Pmta6 = this.camera.WorldToViewportPoint((Vector3)this.a6.transform.position);
			float degta6 = this.a6.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta6 = GUI.matrix;
			Vector2 veccentterta6 = default(Vector2);
			veccentterta6.@x = Screen.width * (this.minimap.rect.x + Pmta6.@x * this.minimap.rect.width);
			veccentterta6.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta6.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta6, (Vector2)veccentterta6);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta6.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta6.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta6;
			Vector3 Pmta7 = this.camera.WorldToViewportPoint((Vector3)this.a7.transform.position);
			float degta7 = this.a7.transform.eulerAngles.y - (float)180;
			Matrix4x4 mtxSta7 = GUI.matrix;
			Vector2 veccentterta7 = default(Vector2);
			veccentterta7.@x = Screen.width * (this.minimap.rect.x + Pmta7.@x * this.minimap.rect.width);
			veccentterta7.@y = Screen.height * (1 - (this.minimap.rect.y + Pmta7.@y * this.minimap.rect.height));
			GUIUtility.RotateAroundPivot((float)degta7, (Vector2)veccentterta7);
			GUI.DrawTexture(new Rect(Screen.width * (this.minimap.rect.x + Pmta7.@x * this.minimap.rect.width) - 0.5f, Screen.height * (1 - (this.minimap.rect.y + Pmta7.@y * this.minimap.rect.height)) - 7.5f, (float)5, (float)5), (Texture)this.aiarrow);
			GUI.matrix = mtxSta7;
		}
	}

	public virtual void Main()
	{
	}
}
