/*
 * Shows an Everyplay video panel over a paused game for recording, face camera and sharing. OnGUI
 * offers an entry button while the PlayerPrefs key "rec" is 1; once it is clicked, reco makes
 * record run on every GUI pass until back clears it. The flags stri, shr and camflag carry state
 * between passes, and FaceCamRecordingPermission, registered in Start, completes a face camera
 * start that is waiting on permission.
 */
using UnityEngine;
using SmartLocalization;

public class videos : MonoBehaviour {
	public Texture2D vd;
	public GUIStyle fc;//facecam button
	public GUIStyle fcn;// facecam button when it is not on
	public GUIStyle rc;//record button
	public GUIStyle sh;//share button
	public GUIStyle ep;//everyplay
	public GUIStyle rec;//record on pause menu
	public GUIStyle bk;//back on videoplayer
	public GUIStyle stop;// stop button aza a bak
	public GUIStyle al;
	public bool reco;//for video screen
	public bool stri = true;// button change from record to stop
	public bool shr;//to show share button 
	public GameObject pause;
	public GameObject mp;
	public GameObject gui;
	public GameObject vc;
	public GameObject tym;//player gui ni a bak
	private bool faceCamPermissionGranted;
	private bool startFaceCamWhenPermissionGranted;
	private bool camflag;
	private LanguageManager thisLanguageManager;

	
	/// <summary>
	/// Subscribes before any button can request permission, and resets the flags so the panel opens
	/// with recording off and no share button; the code stored under "lang" is applied after "en".
	/// </summary>
	void Start(){
		Everyplay.FaceCamRecordingPermission += FaceCamRecordingPermission;
		shr = false;
		stri = true;
		reco = false;
		thisLanguageManager = LanguageManager.Instance;
		thisLanguageManager.ChangeLanguage("en");
		string lang=PlayerPrefs.GetString ("lang");
		thisLanguageManager.ChangeLanguage(lang);
		
	}
	void Update(){

	}
	
	
	/// <summary>
	/// If a click was waiting on permission and it is granted, starts the session; the pending
	/// request is cleared and camflag set only once the session is actually running.
	/// </summary>
	void FaceCamRecordingPermission (bool granted) {
		faceCamPermissionGranted = granted;
		
		if (startFaceCamWhenPermissionGranted && granted) {
			Everyplay.FaceCamStartSession();
			
			if (Everyplay.FaceCamIsSessionRunning()) {
				startFaceCamWhenPermissionGranted = false;
				camflag = true;
			}
			
		}
		
		
	}
	
	void OnGUI(){
		// A click sets reco, so the panel stays drawn through record on later passes until back is
		// pressed.
		if(PlayerPrefs.GetInt("rec")==1){
			if(!reco)
			{	
				if(GUI.Button(new Rect(Screen.width*0.894f,Screen.height*0.3f,Screen.width*0.11f,Screen.height*0.12f),"",rec))
				{
					reco = true;
				}
			}
			if(reco)
			{
				record();
			}
		}
	}
	/// <summary>
	/// Centres the square preview horizontally, since 0.075 of the height is half the side: on
	/// 1920x1080, X is round(960 - 81) = 879, Y is 108 and the side 162.
	/// </summary>
	public void campos(){

		
		int positionX = Mathf.RoundToInt(Screen.width * 0.5f - Screen.height * 0.075f);
		int positionY = Mathf.RoundToInt(Screen.height * 0.1f);
		int sideWidth = Mathf.RoundToInt(Screen.height * 0.15f);
		
		Everyplay.FaceCamSetPreviewPositionX(positionX);
		Everyplay.FaceCamSetPreviewPositionY( positionY);
		Everyplay.FaceCamSetPreviewSideWidth( sideWidth);
		

		
	}
	/// <summary>
	/// Stops any recording and unsubscribes so the static Everyplay event stops calling this
	/// destroyed component.
	/// </summary>
	void OnDestroy(){
		Everyplay.StopRecording();
		Everyplay.FaceCamRecordingPermission -= FaceCamRecordingPermission;
	}
	void record()
	{
		// A zero time scale freezes time-based gameplay while the panel is open, and back restores
		// 1. This and the hiding below repeat on every GUI pass.
		Time.timeScale =0;
		
		((guiscreen) GameObject.Find("Car").GetComponent("guiscreen")).enabled = false;
		pause.SetActive(false);
		mp.SetActive(false);
		gui.SetActive(false);
		vc.SetActive(false);
		tym.SetActive(false);
		GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.1f,Screen.width*0.8f,Screen.height*0.8f), vd);
		// Buttons whose result is ignored serve only as styled captions.
		GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.83f, Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Face Camera"),al);
		if (!camflag) {//face cam on
			
			
			// Without permission, the click requests it and leaves starting the session to
			// FaceCamRecordingPermission.
			if(GUI.Button (new Rect(Screen.width*0.25f, Screen.height*0.6f, Screen.width*0.18f, Screen.height*0.25f), string.Empty, fc))
			{
				campos ();		
				if (faceCamPermissionGranted) {
					camflag = !camflag;	
					if (camflag) {
						if(!Everyplay.FaceCamIsSessionRunning()) {
							Everyplay.FaceCamStartSession();
						}
					} else {
						if(Everyplay.FaceCamIsSessionRunning()) {
							Everyplay.FaceCamStopSession();
						}	
					}
					
				} else {
					Everyplay.FaceCamRequestRecordingPermission();
					startFaceCamWhenPermissionGranted = true;
				}	
				
				campos();
					
 			}
		} else {// face cam off
			if(GUI.Button (new Rect(Screen.width*0.25f, Screen.height*0.6f, Screen.width*0.18f, Screen.height*0.25f), string.Empty, fcn))
			{
				camflag = !camflag;
				if(Everyplay.FaceCamIsSessionRunning()) {
					Everyplay.FaceCamStopSession();
				}
			}
		}
		// When stri is true nothing is recording, so the same spot shows record or stop.
		if(stri)// record off
		{
			GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.43f,Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Record"),al);
			if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.2f),string.Empty,rc))
			{
				Everyplay.StartRecording();
				stri = false;
			}
		}
		else // record on
		{
			GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.43f,Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Stop"),al);
			if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.2f),string.Empty,stop))
			{
				// The clip is tagged Level 2 and the sharing dialog opens; shr keeps the share
				// button visible afterwards, since only Start resets it.
				Everyplay.StopRecording();
				Everyplay.SetMetadata ("Level", 2);
				Everyplay.ShowSharingModal();
				stri = true;
				shr = true;
			}
		}
		if(shr)//share video button
		{
			GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.83f,Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Share Video"),al);
			if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.6f,Screen.width*0.15f,Screen.height*0.2f),string.Empty,sh))
			{
				Everyplay.ShowSharingModal();
			}
		}
		GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.43f,Screen.width * 0.18f, Screen.height * 0.06f), "Everyplay",al);
		if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.2f),string.Empty,ep))// everplay
		{
			Everyplay.Show();
		}
		// Back reverses record: it clears reco, restores the time scale, and re-enables guiscreen
		// on Car and the hidden objects.
		if(GUI.Button(new Rect(Screen.width*0.03f,Screen.height*0.05f,Screen.width*0.08f,Screen.height*0.1f),string.Empty,bk))// back
		{
			reco = false;
			Time.timeScale = 1;
			
			((guiscreen) GameObject.Find("Car").GetComponent("guiscreen")).enabled = true;
			pause.SetActive(true);
			mp.SetActive(true);
			gui.SetActive(true);
			vc.SetActive(true);
			tym.SetActive(true);
		}
	}
}
