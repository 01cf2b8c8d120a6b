using UnityEngine;

public class enable : MonoBehaviour
{
	public GameObject screen1;
	public GameObject screen2;
	public GameObject screen3;
	public GameObject screen4;
	public GameObject screen5;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// This runs every frame, so screen1 stays shown and screens 2 to 5 stay hidden, whatever
		// else toggles them.
		screen1.SetActive (true);
		screen2.SetActive (false);
		screen3.SetActive (false);
		screen4.SetActive (false);
		screen5.SetActive (false);
	}
}
