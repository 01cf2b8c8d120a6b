using UnityEngine;
using System.Collections;
using InControl;


namespace GyroExample
{
	public class CubeController : MonoBehaviour
	{
		/// <summary>
		/// Calibration runs once, shortly after start, and again on touch.
		/// </summary>
		void Start()
		{
			StartCoroutine( CalibrateGyro() );
		}


		IEnumerator CalibrateGyro()
		{
			// Sometimes the gyro hasn't fully initialized when the scene loads,
			// resulting in no automatic calibration. This means you can get a
			// few frames of bad readings as it calibrates itself. To work around
			// this we will have it wait a moment before manually calibrating.
			yield return new WaitForSeconds( 0.1f );
			UnityGyroAxisSource.Calibrate();
		}


		void Update()
		{
			// Let's look for a touch.
			for (int i = 0; i < Input.touchCount; i++)
			{
				// Each touch that began this frame recalibrates, so several new touches call it
				// several times.
				if (Input.GetTouch( i ).phase == TouchPhase.Began)
				{
					// So we can recalibrate the gyro by touching the screen.
					UnityGyroAxisSource.Calibrate();
				}
			}

			// The stick turns the cube at 500 degrees per second.
			var inputDevice = InputManager.ActiveDevice;

			transform.Rotate( Vector3.down, 500.0f * Time.deltaTime * inputDevice.LeftStickX );
			transform.Rotate( Vector3.right, 500.0f * Time.deltaTime * inputDevice.LeftStickY );
		}
	}
}
