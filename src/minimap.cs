/*
 * Each frame, moves this object to the target's z position while keeping its own x and y.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class minimap : MonoBehaviour
{
	public GameObject target = null;

	public minimap()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 pos = this.transform.position;
		pos.z = this.target.transform.position.z;
		this.transform.position = pos;
	}

	public virtual void Main()
	{
	}
}
