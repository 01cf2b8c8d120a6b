using UnityEngine;

/// <summary>
/// The on-screen race controls on the "Car" object. slowmotion and the recording panels turn it off
/// and on through enabled.
/// </summary>
public class guiscreen : MonoBehaviour {
}
