using UnityEngine;

/// <summary>
/// The race clock's behaviour that result2 holds in t1; nothing is called on it.
/// </summary>
public class timer2 : MonoBehaviour {
}
