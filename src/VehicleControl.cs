using UnityEngine;

/// <summary>
/// The car's controller. ainew sets accel to slow the car when it steers around a rival.
/// </summary>
public class VehicleControl : MonoBehaviour {
	public float accel;
}
