/*
 * Sets the saved "lang" language and uses it to fill two button labels. Also handles Main Menu and
 * Restart, setting the time scale back to 1 before each level load.
 */
using UnityEngine;
using SmartLocalization;

public class home2 : MonoBehaviour {
	private LanguageManager thisLanguageManager;
	public UnityEngine.UI.Text[] cn;
	// Use this for initialization
	void Start () {
		thisLanguageManager = LanguageManager.Instance;
		string lang = PlayerPrefs.GetString ("lang");
		thisLanguageManager.ChangeLanguage (lang);
		// cn must hold at least two Text elements.
		cn [0].text = thisLanguageManager.GetTextValue ("Main Menu");
		cn [1].text = thisLanguageManager.GetTextValue ("Restart");

		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void home()
	{
		Time.timeScale=1;
		Application.LoadLevel("CREDITS");
		// Shows the loaded ad, then requests the next one.
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();
	}
	public void restart(){
		Time.timeScale=1;
		Application.LoadLevel (Application.loadedLevel);
	}
}
