/*
 * Tracks contacts between this car and objects tagged AI1 through AI10. While touching one, the
 * game runs at 0.3 speed, and each separation counts one hit. On the tenth separation the four
 * tyre prefabs are launched. Update then hides the driving UI, stops Everyplay recording and sets
 * acc. Once acc is set, OnGUI draws the localized game-over screen with sharing buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SmartLocalization;

public class slowmotion : MonoBehaviour {

	public ParticleSystem crash;
	public VehicleControl vc;
	public Transform tyres;
	public Transform tyres1;
	public Transform tyres2;
	public Transform tyres3;
	public Rigidbody tyre;
	public Rigidbody tyre1;
	public Rigidbody tyre2;
	public Rigidbody tyre3;
	public float speed = 10f;
	public GameObject result;
	public GameObject pause;
	public GameObject minimap;
	public GameObject gui;
	public GameObject vcpad;
	public GameObject cm;
	public bool acc;
	public int went;
	public GUIStyle over;
	public GUIStyle sh;
	public GUIStyle ev;
	public GameObject bk;
	public GameObject menu2;
	public GameObject mainmenu2;

	/// <summary>
	/// Filled in Start and read by the localized labels in OnGUI.
	/// </summary>
	private LanguageManager thisLanguageManager;
	
	void Start () 
	{
		thisLanguageManager = LanguageManager.Instance;
		// The saved "lang" string picks the active language before any game-over text is looked
		// up.
		string lang = PlayerPrefs.GetString("lang");
		thisLanguageManager.ChangeLanguage(lang);
	}
	
	// Update is called once per frame
	void Update () {
		// This check runs every frame, so the block runs on each frame in which went is exactly
		// 10.
		if (went == 10) {
			crash.enableEmission = true;
			pause.SetActive (false);
			result.SetActive (false);
			minimap.SetActive (false);
			cm.SetActive (false);
			// Finds the object named Car at runtime and disables its guiscreen component, so a
			// scene without it throws here.
			GameObject.Find ("Car").GetComponent<guiscreen> ().enabled = false;
			gui.SetActive (false);
			vcpad.SetActive (false);
			StartCoroutine (countdown ());
			acc = true;
			Everyplay.StopRecording();	
			Everyplay.FaceCamStopSession();
		}
	}
	
	void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "AI1" || other.gameObject.tag == "AI2" || other.gameObject.tag == "AI3" || other.gameObject.tag == "AI4" || other.gameObject.tag == "AI5" || other.gameObject.tag == "AI6" || other.gameObject.tag == "AI7" || other.gameObject.tag == "AI8" || other.gameObject.tag == "AI9" || other.gameObject.tag == "AI10")
		{
			// Slows the whole game, physics included, to 30% while touching an AI car;
			// OnCollisionExit restores normal speed.
			Time.timeScale = 0.3f;
		}
	}
	void OnCollisionExit (Collision info)
	{
		if (info.gameObject.tag == "AI1" || info.gameObject.tag == "AI2" || info.gameObject.tag == "AI3" || info.gameObject.tag == "AI4" || info.gameObject.tag == "AI5" || info.gameObject.tag == "AI6" || info.gameObject.tag == "AI7" || info.gameObject.tag == "AI8" || info.gameObject.tag == "AI9" || info.gameObject.tag == "AI10")
		{
			// Each separation from an AI car restores normal speed and adds one hit, then lets
			// ThrowTyres check the new count.
			Time.timeScale = 1f;
			went = went + 1;
			ThrowTyres();
		}
	}

	void ThrowTyres() {
		// Throws only on the exact tenth bump, so the tyres spawn once.
		if(went == 10){     
			Rigidbody tyreClone = (Rigidbody)Instantiate(tyre,tyres.transform.position,transform.rotation);
			tyreClone.AddForce(tyres.forward*speed);
			// This tyre gets a direct velocity along the car's forward axis, while the other three
			// get a force along their own spawn points' forward axes.
			Rigidbody tyreClone1 = (Rigidbody)Instantiate(tyre1,tyres1.transform.position,transform.rotation);
			tyreClone1.velocity = transform.forward*speed;

			Rigidbody tyreClone2 = (Rigidbody)Instantiate(tyre2,tyres2.transform.position,transform.rotation);
			tyreClone2.AddForce(tyres2.forward*speed);
			Rigidbody tyreClone3 = (Rigidbody)Instantiate(tyre3,tyres3.transform.position,transform.rotation);
			tyreClone3.AddForce(tyres3.forward*speed);
		}
	}
	void OnGUI()
	{
		if (acc == true) {
			// This runs on every GUI event while acc holds, so bk and menu2 stay active.
			bk.SetActive (true);
			GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.20f, Screen.width * 0.2f, Screen.height * 0.2f), thisLanguageManager.GetTextValue ("You Have Been Smashed") + "....!!!", over);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.30f, Screen.width * 0.2f, Screen.height * 0.2f), thisLanguageManager.GetTextValue ("Game Over") + "...!!!", over);
			menu2.SetActive (true);
			if (GUI.Button (new Rect (Screen.width * 0.22f, Screen.height * 0.75f, Screen.width * 0.12f, Screen.height * 0.17f), string.Empty, sh)) {
				Everyplay.ShowSharingModal ();
			}
			if (GUI.Button (new Rect (Screen.width * 0.69f, Screen.height * 0.75f, Screen.width * 0.12f, Screen.height * 0.17f), string.Empty, ev)) {
				Everyplay.Show ();
			}
		}
	}

	IEnumerator countdown(){
		
		// On these two device models, mainmenu2 is selected so the event system has an object to
		// navigate from.
		if ((SystemInfo.deviceModel.Equals("Amazon AFTB")) || (SystemInfo.deviceModel.Equals("Amazon AFTM"))){
			
			EventSystem.current.SetSelectedGameObject(mainmenu2);
			
		}
		
		// WaitForSeconds uses scaled time. After the delay acc is set again, repeating what Update
		// already did.
		yield return new WaitForSeconds (3);
		acc = true;
	}
}
