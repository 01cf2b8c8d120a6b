/*
 * Each frame, turns this object by the active device's left stick, 500 degrees per second per unit
 * of deflection.
 */
using UnityEngine;
using InControl;


namespace BasicExample
{
	public class CubeController : MonoBehaviour
	{
		void Update()
		{
			var inputDevice = InputManager.ActiveDevice;

			transform.Rotate( Vector3.down, 500.0f * Time.deltaTime * inputDevice.LeftStickX );
			transform.Rotate( Vector3.right, 500.0f * Time.deltaTime * inputDevice.LeftStickY );
		}
	}
}
