/*
 * Keeps a UI slider and the saved "music" preference in step: Awake loads it, Update saves it
 * every frame, and the OnGUI button toggles the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class slider : MonoBehaviour {

	public GUIStyle mn;
	public GUIStyle mf;
	public Slider musicslider;
	public float f1;

	// Use this for initialization
	void Awake () {
		musicslider.value = PlayerPrefs.GetFloat("music");
	}
	
	// Update is called once per frame
	void Update () {
		f1 = musicslider.value;  
		PlayerPrefs.SetFloat("music",musicslider.value);
		PlayerPrefs.Save ();
	}
	void OnGUI() {
		// Only an exact zero counts as off; any other value shows the mn button, which sets the
		// slider to zero.
		if(f1 == 0) {
			if (GUI.Button (new Rect (Screen.width *0.22f, Screen.height *0.55f, Screen.width* 0.08f , Screen.height *0.1f), string.Empty,mf))  
			{
				musicslider.value = 0.8f;
			}	
		}
		else {
			if (GUI.Button (new Rect (Screen.width *0.22f, Screen.height *0.55f, Screen.width* 0.08f , Screen.height *0.1f), string.Empty,mn))  
			{
				musicslider.value = 0;
			}	
		}
	}
}
