/*
 * Checks the InControl example cubes and the InterfaceMovement buttons by setting controls on
 * InputManager.ActiveDevice, stepping Host.Frame and reading transforms, colours, vibration and
 * the gyro zero.
 */
using InControl;
using UnityEngine;
using Xunit;

public class InputTests : Scene
{
	static InputDevice Device => InputManager.ActiveDevice;

	static void Set(InputControlType control, float value) => Device.GetControl(control).Value = value;

	[Fact]
	public void TheBasicCubeTurnsWithTheLeftStickAt500DegreesASecond()
	{
		var cube = Add<BasicExample.CubeController>();
		Set(InputControlType.LeftStickX, 1);
		Host.Frame(0.1f);
		// At 500° a second, 0.1 s is 50°, and the cube turns to -50, which reads back as 310.
		Assert.Equal(310f, cube.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TheCustomProfileCubeTakesColourTurnsMovesInDepthAndVibrates()
	{
		var cube = Add<CustomProfileExample.CubeController>();
		cube.gameObject.AddComponent<Renderer>();
		Device.Direction.X = 0.5f;
		Set(InputControlType.RightStickX, 0.5f);
		Set(InputControlType.ScrollWheel, 2);
		Set(InputControlType.LeftTrigger, 0.25f);
		Set(InputControlType.RightTrigger, 0.75f);
		Set(InputControlType.Action2, 1);
		// In one 0.04 s frame, Action2 gives red, the cube turns to 340, scroll 2 moves it to z =
		// 1, and the triggers pass to the two vibration motors.
		Host.Frame(0.04f);
		Assert.Equal(Color.red, cube.renderer.material.color);
		Assert.Equal(340f, cube.transform.eulerAngles.y, 3);
		Assert.Equal(1f, cube.transform.position.z, 3);
		Assert.Equal((0.25f, 0.75f), (Device.LeftVibration, Device.RightVibration));
	}

	[Fact]
	public void TheFirstHeldButtonInOrderGivesTheColour()
	{
		var cube = Add<CustomProfileExample.CubeController>();
		cube.gameObject.AddComponent<Renderer>();
		Host.Frame(0.1f);
		Assert.Equal(Color.white, cube.renderer.material.color);
		// Buttons are pressed in turn and never released, so each new colour shows that the button
		// outranks every button already held.
		var order = new[] { (InputControlType.LeftBumper, Color.magenta), (InputControlType.Action4, Color.yellow), (InputControlType.Action3, Color.blue), (InputControlType.Action2, Color.red), (InputControlType.Action1, Color.green) };
		foreach (var (button, colour) in order)
		{
			Set(button, 1);
			Host.Frame(0.1f);
			Assert.Equal(colour, cube.renderer.material.color);
		}
	}

	[Fact]
	public void TheScrollDepthIsClampedAtBothEnds()
	{
		var cube = Add<CustomProfileExample.CubeController>();
		cube.gameObject.AddComponent<Renderer>();
		Set(InputControlType.ScrollWheel, 40);
		// Scroll 40 for two seconds hits the upper end, 25. Then -100 takes one second to reach 0
		// and another to stop at the lower end, -10.
		Host.Frame(2);
		Assert.Equal(25f, cube.transform.position.z, 3);
		Set(InputControlType.ScrollWheel, -100);
		Host.Frame(1);
		Assert.Equal(0f, cube.transform.position.z, 3);
		Host.Frame(1);
		Assert.Equal(-10f, cube.transform.position.z, 3);
	}

	[Fact]
	public void TheGyroCubeCalibratesShortlyAfterStartAndOnEachNewTouch()
	{
		var cube = Add<GyroExample.CubeController>();
		UnityGyroAxisSource.Reading = new Vector3(1, 2, 3);
		// Two 0.05 s frames leave the zero unset and the third takes the reading, so calibration
		// falls between 0.1 s and 0.15 s.
		Frames(2, 0.05f);
		Assert.Equal(Vector3.zero, UnityGyroAxisSource.Zero);
		Host.Frame(0.05f);
		Assert.Equal(new Vector3(1, 2, 3), UnityGyroAxisSource.Zero);
		UnityGyroAxisSource.Reading = new Vector3(4, 5, 6);
		// A Moved touch must not recalibrate; only the Began touch takes the new reading.
		Host.Touch(TouchPhase.Moved, new Vector2(5, 5));
		Host.Frame(0.05f);
		Assert.Equal(new Vector3(1, 2, 3), UnityGyroAxisSource.Zero);
		Host.Touch(TouchPhase.Began, new Vector2(5, 5));
		Set(InputControlType.LeftStickY, 1);
		Host.Frame(0.05f);
		Assert.Equal(new Vector3(4, 5, 6), UnityGyroAxisSource.Zero);
		Assert.Equal(25f, cube.transform.eulerAngles.x, 3);
	}

	[Fact]
	public void TheFocusMovesOneLinkPerPressAndTheFocusedButtonFadesIn()
	{
		var manager = Add<InterfaceMovement.ButtonManager>("Buttons");
		var buttons = new InterfaceMovement.Button[3];
		for (int i = 0; i < 3; i++)
		{
			buttons[i] = Add<InterfaceMovement.Button>("button" + i);
			buttons[i].gameObject.AddComponent<Renderer>();
			buttons[i].transform.parent = manager.transform;
		}
		(buttons[0].right, buttons[1].left, buttons[1].right, buttons[1].down) = (buttons[1], buttons[0], buttons[2], buttons[2]);
		manager.focusedButton = buttons[0];
		Host.Frame(0.1f);
		Assert.Equal((1f, 0.7f), (buttons[0].renderer.material.color.a, Round(buttons[1].renderer.material.color.a)));
		// Holding the direction for three frames moves focus one link only, to button 1, and
		// button 0 fades to 0.5.
		Device.Direction.X = 1;
		Frames(3);
		Assert.Same(buttons[1], manager.focusedButton);
		Assert.Equal((0.5f, 1f), (Round(buttons[0].renderer.material.color.a), buttons[1].renderer.material.color.a));
		// A frame at rest lets the next direction count as a new press. Button 1 has a down link
		// but no up link, so Y = 1 leaves focus where it is and Y = -1 moves it to button 2.
		Device.Direction.X = 0;
		Host.Frame(0.1f);
		Device.Direction.Y = 1;
		Host.Frame(0.1f);
		Assert.Same(buttons[1], manager.focusedButton);
		Device.Direction.Y = -1;
		Host.Frame(0.1f);
		Assert.Same(buttons[2], manager.focusedButton);
	}

	static float Round(float f) => (float)System.Math.Round(f, 3);
}
