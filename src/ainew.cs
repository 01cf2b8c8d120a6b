/*
 * Steers a vehicle away from other cars every frame. Three rays are cast: one forward from the
 * front point and one to each side from the body. A hit on a collider tagged AI1 to AI6 sets the
 * linked VehicleControl's accel slightly negative and turns this object part way toward the hit
 * surface's normal. Hits are checked front, left, then right, so one frame can apply up to three
 * turns.
 */
using UnityEngine;

public class ainew : MonoBehaviour
{
	/// <summary>
	/// Range of all three casts; the debug lines are drawn at fixed lengths instead.
	/// </summary>
	public float dist;
	public GameObject frontpoint;
	public VehicleControl vc;
	/// <summary>
	/// Holds the last avoidance direction and is only read right after it is set.
	/// </summary>
	private Vector3 avoid = Vector3.zero;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		Ray front = new Ray (frontpoint.transform.position, frontpoint.transform.TransformDirection (Vector3.forward));
		Ray right = new Ray (transform.position, transform.TransformDirection (Vector3.right));
		Ray left = new Ray (transform.position, transform.TransformDirection (Vector3.left));

		Vector3 forwardLine = frontpoint.transform.TransformDirection (Vector3.forward) * 10;
		Vector3 leftLine = frontpoint.transform.TransformDirection (Vector3.left) * 5;
		Vector3 rightLine = frontpoint.transform.TransformDirection (Vector3.right) * 5;

		Debug.DrawRay (frontpoint.transform.position, forwardLine, Color.green);
		Debug.DrawRay (frontpoint.transform.position, leftLine, Color.red);
		Debug.DrawRay (frontpoint.transform.position, rightLine, Color.yellow);
		if (Physics.Raycast (front, out hit, dist)) {
			if (hit.collider.tag == "AI1" || hit.collider.tag == "AI2" || hit.collider.tag == "AI3" || hit.collider.tag == "AI4" || hit.collider.tag == "AI5" || hit.collider.tag == "AI6") {
				Debug.Log ("Maar di");
				avoid = hit.normal * 20;
				vc.accel = -0.01f;
				Debug.Log ("DV" + avoid);
				Debug.Log ("Accel" + vc.accel);
				// Scaling the normal by 20 leaves LookRotation's direction unchanged. Slerp by
				// Time.deltaTime closes only part of the gap, about 1/60 of it per frame at 60
				// fps.
				Quaternion rot = Quaternion.LookRotation (avoid);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot, Time.deltaTime);
			
			}
		}

		// A side hit overwrites avoid and turns again, starting from any turn already applied this
		// frame.
		if (Physics.Raycast (left, out hit, dist)) {
			if (hit.collider.tag == "AI1" || hit.collider.tag == "AI2" || hit.collider.tag == "AI3" || hit.collider.tag == "AI4" || hit.collider.tag == "AI5" || hit.collider.tag == "AI6") {
				Debug.Log ("Maar di");
				avoid = hit.normal * 20;
				vc.accel = -0.01f;
				Debug.Log ("DV" + avoid);
				Debug.Log ("Accel" + vc.accel);
				Quaternion rot = Quaternion.LookRotation (avoid);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot, Time.deltaTime);
			
			}
		}

		if (Physics.Raycast (right, out hit, dist)) {
			if (hit.collider.tag == "AI1" || hit.collider.tag == "AI2" || hit.collider.tag == "AI3" || hit.collider.tag == "AI4" || hit.collider.tag == "AI5" || hit.collider.tag == "AI6") {
				Debug.Log ("Maar di");
				avoid = hit.normal * 20;
				vc.accel = -0.01f;
				Debug.Log ("DV" + avoid);
				Debug.Log ("Accel" + vc.accel);
				Quaternion rot = Quaternion.LookRotation (avoid);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot, Time.deltaTime);
			
			}
		}
	}
}
