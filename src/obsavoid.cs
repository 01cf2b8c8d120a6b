/*
 * Each frame, turns this object toward target while bending its heading away from anything hit by
 * three forward rays 20 units long. Only the rotation changes; the position is never modified
 * here.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class obsavoid : MonoBehaviour
{
	public Transform target = null;

	public obsavoid()
	{
	}

	public virtual void Update()
	{
		// This unit vector points at the target, and each ray hit below adds a normal 50 times its
		// length, so any hit dominates the heading.
		Vector3 moveTowards = (this.target.position - this.transform.position).normalized;
		RaycastHit hit;
		// The debug lines only show the rays in the editor and do not affect steering.
		Debug.DrawRay(this.transform.position, this.transform.forward * 20, Color.yellow);
		// A hit on this object's own transform is skipped, so the object does not steer away from
		// its own collider.
		if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 20) && hit.transform != this.transform)
			moveTowards += hit.normal * 50;
		// The side rays start 2 units to the left and right along the local right axis, so they
		// catch obstacles that the centre ray would miss.
		Vector3 leftRayPos = this.transform.position + this.transform.right * -2;
		Vector3 rightRayPos = this.transform.position + this.transform.right * 2;
		Debug.DrawRay(leftRayPos, this.transform.forward * 20, Color.red);
		if (Physics.Raycast(leftRayPos, this.transform.forward, out hit, 20) && hit.transform != this.transform)
			moveTowards += hit.normal * 50;
		Debug.DrawRay(rightRayPos, this.transform.forward * 20, Color.red);
		if (Physics.Raycast(rightRayPos, this.transform.forward, out hit, 20) && hit.transform != this.transform)
			moveTowards += hit.normal * 50;
		// With two side hits on opposite walls, their normals partly cancel, leaving the target
		// direction to decide the turn.
		Quaternion rotation = Quaternion.LookRotation(moveTowards);
		// Slerp with a factor of deltaTime closes only a fraction of the remaining angle each
		// frame, about 0.02 at 50 frames per second, so turning slows as the gap shrinks.
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
