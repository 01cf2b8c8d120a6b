/*
 * Spins the object named Main Camera about its vertical axis at three degrees per second, with
 * physics stepping every 0.05 seconds.
 */
using System;

[Serializable]
public class CameraRotationEffect : UnityEngine.MonoBehaviour
{
	public UnityEngine.Time time;
	public UnityEngine.GameObject mainCamera;
	public void Start()
	{
		UnityEngine.Time.fixedDeltaTime = 0.05f;
		mainCamera = UnityEngine.GameObject.Find("Main Camera");
	}
	public void FixedUpdate()
	{
		mainCamera.transform.Rotate(0,3 * UnityEngine.Time.deltaTime,0);
	}
}
