// Stand-in for the InControl input library: one device whose controls the host sets (a device
// stand-in), read as float and as bool (pressed when not 0), and the gyro axis source's calibration.
// Written from what the input examples call; not the library.
using System.Collections.Generic;
using UnityEngine;

namespace InControl
{
	public enum InputControlType
	{
		LeftStickX,
		LeftStickY,
		RightStickX,
		RightStickY,
		LeftTrigger,
		RightTrigger,
		LeftBumper,
		Action1,
		Action2,
		Action3,
		Action4,
		ScrollWheel,
	}

	public class InputControl
	{
		/// <summary>Host: the control's present value.</summary>
		public float Value { get; set; }

		public static implicit operator float(InputControl control) => control.Value;

		public static implicit operator bool(InputControl control) => control.Value != 0;
	}

	public class TwoAxisInputControl
	{
		/// <summary>Host: the direction's axes, -1..1 (y up).</summary>
		public float X { get; set; }
		public float Y { get; set; }
	}

	public class InputDevice
	{
		readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();

		public InputControl LeftStickX => GetControl(InputControlType.LeftStickX);
		public InputControl LeftStickY => GetControl(InputControlType.LeftStickY);
		public InputControl RightStickX => GetControl(InputControlType.RightStickX);
		public InputControl RightStickY => GetControl(InputControlType.RightStickY);
		public InputControl LeftTrigger => GetControl(InputControlType.LeftTrigger);
		public InputControl RightTrigger => GetControl(InputControlType.RightTrigger);
		public InputControl LeftBumper => GetControl(InputControlType.LeftBumper);
		public InputControl Action1 => GetControl(InputControlType.Action1);
		public InputControl Action2 => GetControl(InputControlType.Action2);
		public InputControl Action3 => GetControl(InputControlType.Action3);
		public InputControl Action4 => GetControl(InputControlType.Action4);
		public TwoAxisInputControl Direction { get; } = new TwoAxisInputControl();

		/// <summary>Host: the strengths of the last Vibrate.</summary>
		public float LeftVibration { get; private set; }
		public float RightVibration { get; private set; }

		public InputControl GetControl(InputControlType controlType)
		{
			if (!controls.TryGetValue(controlType, out InputControl control))
				controls[controlType] = control = new InputControl();
			return control;
		}

		public void Vibrate(float leftMotor, float rightMotor)
		{
			LeftVibration = leftMotor;
			RightVibration = rightMotor;
		}
	}

	public class InputManager
	{
		/// <summary>The device in use; the host may hand in another.</summary>
		public static InputDevice ActiveDevice { get; set; } = new InputDevice();
	}

	public class UnityGyroAxisSource
	{
		/// <summary>Host: the gyro's present reading.</summary>
		public static Vector3 Reading { get; set; }

		/// <summary>The reading taken as zero by the last calibration.</summary>
		public static Vector3 Zero { get; private set; }

		public static void Calibrate() => Zero = Reading;

		internal static void Reset() => Reading = Zero = Vector3.zero;
	}
}
