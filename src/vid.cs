/*
 * Adds an Everyplay video panel to the game. While the "rec" preference equals 1, a button on the
 * right edge opens the panel. From then on record() runs on every OnGUI pass: it freezes time,
 * hides the HUD objects and draws controls for the face camera, recording, sharing and the
 * Everyplay view. A face-cam start that needs permission is finished later in
 * FaceCamRecordingPermission, and the back button undoes the freeze and hiding.
 */
using UnityEngine;

public class vid : MonoBehaviour
{

	public Texture2D vd;

	public GUIStyle fc;
	public GUIStyle fcn;

	public GUIStyle rc;
	public GUIStyle sh;
	public GUIStyle ep;

	public GUIStyle rec;
	public GUIStyle bk;
	public GUIStyle stop;

	public GUIStyle al;

	/// <summary>
	/// True when the record/stop button will next start a recording. Start resets it to true
	/// whatever the Inspector holds.
	/// </summary>
	public bool stri = true;
	public bool reco;
	public bool shr;
	// Use this for initialization
	void Start()
	{
		// The event is subscribed through the class name, so OnDestroy removes this handler to
		// keep it from calling a destroyed component.
		Everyplay.FaceCamRecordingPermission += FaceCamRecordingPermission;
		shr = false;
		stri = true;
		reco = false;

		// English is applied first, then the code stored under "lang" in PlayerPrefs is requested
		// on top of it.
		thisLanguageManager = SmartLocalization.LanguageManager.Instance;
		thisLanguageManager.ChangeLanguage("en"); 

		string lang = PlayerPrefs.GetString ("lang");
		thisLanguageManager.ChangeLanguage (lang);
	}

	// Update is called once per frame
	void Update()
	{

	}



    /// <summary>
    /// Last value reported by the permission callback. It stays false until that callback first
    /// runs, so the first face-cam press requests permission.
    /// </summary>
    private bool faceCamPermissionGranted;
    private bool startFaceCamWhenPermissionGranted;
    /// <summary>
    /// Whether the panel shows the face camera as on; it selects the fcn style and the turn-off
    /// behaviour for the face-cam button.
    /// </summary>
    private bool camflag;

  	/// <summary>
  	/// If the face-cam button was pressed before permission existed, the session starts here once it
  	/// is granted, and the panel shows the camera as on. The pending flag clears only once a session
  	/// is confirmed running, so a later callback retries.
  	/// </summary>
  	void FaceCamRecordingPermission(bool granted)
  	{
    	faceCamPermissionGranted = granted;

    	if (startFaceCamWhenPermissionGranted && granted)
    	{
      		Everyplay.FaceCamStartSession();
      
			if (Everyplay.FaceCamIsSessionRunning())
			{
				startFaceCamWhenPermissionGranted = false;
				camflag = true;
			}
    	}
  	}

	private SmartLocalization.LanguageManager thisLanguageManager;

	public GameObject pause;
	public GameObject mp;
	public GameObject gui;
	public GameObject vc;
	public GameObject tym;

	void OnGUI()
	{


		// The whole panel, including its opening button, is drawn only while the "rec" preference
		// is exactly 1. GetInt returns 0 when the key is absent.
		if (PlayerPrefs.GetInt ("rec") == 1) {
			if (!reco && GUI.Button (new Rect (Screen.width * 0.894f, Screen.height * 0.3f, Screen.width * 0.11f, Screen.height * 0.120f), string.Empty, rec)) {
				reco = true;
			}

			if (reco) {
				record ();	
			}
		}
        
	}

    
    public void campos()
    {
        // Centres a square preview horizontally near the top. On a 1920x1080 screen the side is
        // 162, X is round(960 - 81) = 879 and Y is 108.
        int positionX = Mathf.RoundToInt((Screen.width) * 0.5f - Screen.height * 0.075f);
        int positionY = Mathf.RoundToInt((Screen.height) * 0.1f);
        int sideWidth = Mathf.RoundToInt(Screen.height * 0.150f);

        Everyplay.FaceCamSetPreviewPositionX(positionX);
        Everyplay.FaceCamSetPreviewPositionY(positionY);
        Everyplay.FaceCamSetPreviewSideWidth(sideWidth);

    }
    


	void OnDestroy()
	{
		Everyplay.StopRecording();
        Everyplay.FaceCamRecordingPermission -= FaceCamRecordingPermission;
    }
            
	void record()
	{
		
		// This runs on every OnGUI pass while reco is set, so these lines repeat each time. With
		// timeScale 0, time-scaled gameplay stops while the immediate-mode GUI still draws and
		// takes clicks.
		Time.timeScale = 0;
		GameObject.Find ("Car").GetComponent<guiscreen>().enabled = false;
		pause.SetActive (false);
		mp.SetActive (false);
		gui.SetActive (false);
		vc.SetActive (false);
		tym.SetActive (false);
		
		GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), vd);

		// The click result of this button is ignored, so it serves only as a localized caption.
		GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.83f, Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Face Camera"), al);
        
		if (!camflag) 
        {
            if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.18f, Screen.height * 0.25f), string.Empty, fc))
            {
                campos();
                if (faceCamPermissionGranted)
                {
                    camflag = !camflag;

                    if (camflag)
                    {

                        if (!Everyplay.FaceCamIsSessionRunning())
                        {
                            Everyplay.FaceCamStartSession();
                        }
                    }

                    else
                    {
                        if (Everyplay.FaceCamIsSessionRunning())
                        {
                            Everyplay.FaceCamStopSession();
                        }

                    }
                }

                else
                {
                    // Without permission the session is not started here. The pending flag makes
                    // FaceCamRecordingPermission start it and set camflag once a session is
                    // running.
                    Everyplay.FaceCamRequestRecordingPermission();
                    startFaceCamWhenPermissionGranted = true;
                }
                campos();

            }
        }

        else {
            if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.18f, Screen.height * 0.25f), string.Empty, fcn)) {
                camflag = !camflag;

                if (Everyplay.FaceCamIsSessionRunning()) {
                    Everyplay.FaceCamStopSession();
                }
				
            }
        }
		
        // One rectangle holds the record button while stri is true and the stop button otherwise,
        // so each press swaps them.
        if (stri) 
        {
		
            GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.43f, Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Record"), al);
			
            if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, rc)) 
            {
                Everyplay.StartRecording();
                stri = false;
            }
			
        } 
		
        else
        
        {
            GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.43f, Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Stop"), al);
			
            if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, stop)) {

                Everyplay.StopRecording();
                // After stopping, the clip is tagged with level 3 and the sharing modal opens at
                // once. shr then keeps a share button available to reopen the modal.
                Everyplay.SetMetadata("Level", 3);
                Everyplay.ShowSharingModal ();
                stri = true;

                shr = true;
            }
        }



        if (shr) {
			
            GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.83f, Screen.width * 0.18f, Screen.height * 0.06f), thisLanguageManager.GetTextValue("Share Video"), al);
			
            if(GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.6f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, sh))
            {
                Everyplay.ShowSharingModal();
                
                
            }
        }

		GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.43f, Screen.width * 0.18f, Screen.height * 0.06f), "Everyplay", al);
        
        if(GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, ep))
        {
            Everyplay.Show();
        }



        // Clearing reco stops OnGUI from calling record(); the lines after it restore time, the
        // guiscreen component and the five objects that record() changed.
        if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.05f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, bk)) 
        {

            reco = false;
            Time.timeScale = 1;
            GameObject.Find ("Car").GetComponent<guiscreen>().enabled = true;
            pause.SetActive (true);
            mp.SetActive (true);
            gui.SetActive (true);
            vc.SetActive (true);
            tym.SetActive (true);
        }
	}
}
