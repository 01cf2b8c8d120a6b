using UnityEngine;

namespace InterfaceMovement
{
	public class Button : MonoBehaviour
	{
		public Button up;	// Reference to the button above this one
		public Button down;	// Reference to the button below this one
		public Button left;	// Reference to the button to the left of this one
		public Button right;// Reference to the button to the right of this one


		// Update is called once per frame
		void Update()
		{
			// Focus is checked by reference against the parent's ButtonManager, which the parent
			// must have.
			bool focus = transform.parent.GetComponent<ButtonManager>().focusedButton == this;

			Color color = renderer.material.color;
			// Alpha moves 3 per second toward 1 when focused and 0.5 otherwise. The full change
			// takes about 0.17 seconds.
			color.a = Mathf.MoveTowards( color.a, focus ? 1.0f : 0.5f, Time.deltaTime * 3.0f );
			renderer.material.color = color;
		}
	}
}
