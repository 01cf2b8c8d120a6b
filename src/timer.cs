using UnityEngine;

/// <summary>
/// The race clock's behaviour that result holds in t2; nothing is called on it.
/// </summary>
public class timer : MonoBehaviour {
}
