using UnityEngine;

/// <summary>
/// The race controls on the "Car" object in the level of the video panel, which turns it off and on
/// through enabled.
/// </summary>
public class onegui : MonoBehaviour {
}
