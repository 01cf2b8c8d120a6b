using UnityEngine;
using InControl;

namespace InterfaceMovement
{
	/// <summary>
	/// Holds the focused Button and moves the focus along its up, down, left and right links, one
	/// step per press of the active device's direction. An empty link leaves the focus where it is.
	/// </summary>
	public class ButtonManager : MonoBehaviour
	{
		public Button focusedButton;

		int lastX, lastY;

		void Update()
		{
			var direction = InputManager.ActiveDevice.Direction;
			int x = System.Math.Sign( direction.X );
			int y = System.Math.Sign( direction.Y );

			// Only a change of direction is a press, so a held direction moves the focus once.
			if (y != lastY && y != 0)
			{
				MoveFocusTo( y > 0 ? focusedButton.up : focusedButton.down );
			}
			if (x != lastX && x != 0)
			{
				MoveFocusTo( x > 0 ? focusedButton.right : focusedButton.left );
			}
			lastX = x;
			lastY = y;
		}

		void MoveFocusTo( Button newFocusedButton )
		{
			if (newFocusedButton != null)
			{
				focusedButton = newFocusedButton;
			}
		}
	}
}
