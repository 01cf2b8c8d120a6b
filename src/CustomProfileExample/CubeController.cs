/*
 * Each frame, reads the active input device and drives this object's color, spin, depth and rumble
 * from it. Held buttons pick a color, the direction input and right stick rotate the object, the
 * scroll wheel shifts a target depth that the object glides toward, and the triggers set
 * vibration.
 */
using InControl;
using System;
using UnityEngine;
using Random = UnityEngine.Random;


namespace CustomProfileExample
{
	public class CubeController : MonoBehaviour
	{
		Vector3 targetPosition;


		void Start()
		{
			// Seeding from the start position keeps x and y where they began; only z is changed
			// later.
			targetPosition = transform.position;
		}


		void Update()
		{
			var inputDevice = InputManager.ActiveDevice;

			renderer.material.color = GetColorFromActionButtons( inputDevice );

			transform.Rotate( Vector3.down,  500.0f * Time.deltaTime * inputDevice.Direction.X );
			transform.Rotate( Vector3.right, 500.0f * Time.deltaTime * inputDevice.Direction.Y );

			transform.Rotate( Vector3.down,  500.0f * Time.deltaTime * inputDevice.RightStickX );
			transform.Rotate( Vector3.right, 500.0f * Time.deltaTime * inputDevice.RightStickY );

			var scrollWheel = inputDevice.GetControl( InputControlType.ScrollWheel );
			// Held within -10 to 25, so z = 24.5 with a scroll of +1 ends at 25.
			targetPosition.z = Mathf.Clamp( targetPosition.z + scrollWheel, -10.0f, 25.0f );
			// Moves at most 25 units per second, so a large scroll jump is eased in over several
			// frames.
			transform.position = Vector3.MoveTowards( transform.position, targetPosition, Time.deltaTime * 25.0f );

			InputManager.ActiveDevice.Vibrate( inputDevice.LeftTrigger, inputDevice.RightTrigger );
		}

		Color GetColorFromActionButtons( InputDevice inputDevice )
		{
			// Checked in order and the first held button wins, so Action1 and Action2 held
			// together give green.
			if (inputDevice.Action1)      return Color.green;
			    else if (inputDevice.Action2) return Color.red;
			    else if (inputDevice.Action3) return Color.blue;
			    else if (inputDevice.Action4) return Color.yellow;
			    else if (inputDevice.LeftBumper) return Color.magenta;

			return Color.white;
		}
	}
}
