using UnityEngine;

public class music : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Needs an AudioSource on this object; a missing "music" key gives volume 0.
		audio.volume = PlayerPrefs.GetFloat ("music");
		PlayerPrefs.Save ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
