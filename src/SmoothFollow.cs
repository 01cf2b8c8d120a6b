/*
 * Trails the target each frame: this object eases toward the target's yaw and a set height above
 * it, stands a fixed distance behind it along that yaw, and looks at it.
 */
using System;

[Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	public float distance = 10;
	public float height = 5;
	public float heightDamping = 2;
	public float rotationDamping = 3;
	public void LateUpdate()
	{
		if(!target)
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times deltaTime is the fraction of the gap closed per frame; rotationDamping 3
		// at 60 fps closes 5 percent, wrapping through 360 the short way.
		currentRotationAngle = UnityEngine.Mathf.LerpAngle(currentRotationAngle,wantedRotationAngle,rotationDamping * UnityEngine.Time.deltaTime);
		currentHeight = UnityEngine.Mathf.Lerp(currentHeight,wantedHeight,heightDamping * UnityEngine.Time.deltaTime);
		UnityEngine.Quaternion currentRotation = UnityEngine.Quaternion.Euler(0,currentRotationAngle,0);
		transform.position = target.position;
		transform.position -= currentRotation * UnityEngine.Vector3.forward * distance;
		transform.position = new UnityEngine.Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt(target);
	}
}
