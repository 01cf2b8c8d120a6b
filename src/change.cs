/*
 * Runs a car-picking screen in Unity. The player steps through a row of car objects, sees each
 * car's name with a price or an owned/free label, and then either takes a car into the level
 * selection scene or buys it with the saved coin balance. All lasting state lives in PlayerPrefs:
 * "money" holds the balance, "fcar0" to "fcar18" mark cars 2 to 20 as bought, and "f1car1"
 * receives the chosen car's number from 1 to 20. left and right change which element of gods is
 * active. select and OnGUI branch on whichever of car1 to car20 is active. select stores
 * carselection for the purchase prompt, yes spends money against it, and no puts the panels back.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using System.Collections.Generic;
using UnityEngine.UI;
using SmartLocalization;

public class change : MonoBehaviour {
	/// <summary>
	/// Cars stepped through by left and right. Both methods stop at the first active element they
	/// find, so exactly one element is expected to be active at a time.
	/// </summary>
	public GameObject[] gods;
	/// <summary>
	/// Children of the purchase prompt. A failed purchase in yes hides elements 0 to 3 and shows 4
	/// and 5, and no reverses this, so the array needs at least six elements.
	/// </summary>
	public GameObject[] cv2;
	/// <summary>
	/// Each of car1 to car20 is tested with activeInHierarchy. car1 needs no purchase. Car N, for N
	/// from 2 to 20, counts as owned when PlayerPrefs "fcar" followed by N-2 equals 1; for example,
	/// car7 uses "fcar5".
	/// </summary>
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject car11;
	public GameObject car12;
	public GameObject car13;
	public GameObject car14;
	public GameObject car15;
	public GameObject car16;
	public GameObject car17;
	public GameObject car18;
	public GameObject car19;
	public GameObject car20;
	/// <summary>
	/// Coin icon next to the price. OnGUI shows it only while the displayed car is not owned.
	/// </summary>
	public GameObject virtualmoney;
	/// <summary>
	/// canvas1 is the car list and canvas2 is the purchase prompt. The code always sets them as a
	/// pair, with one on and the other off.
	/// </summary>
	public GameObject canvas1;
	public GameObject canvas2;
	/// <summary>
	/// yesback and leftback receive EventSystem focus: yesback after select, and leftback after yes
	/// and no. This keeps keyboard or controller navigation on a sensible button.
	/// </summary>
	public GameObject yesback;
	public GameObject leftback;
	public GUIStyle lock2;
	public GUIStyle money;
	public int num;
	/// <summary>
	/// Highest gods index that left and right use. right writes gods[x + 1] for x &lt; max, so max
	/// must be at most gods.Length - 1; with 20 cars that is 19.
	/// </summary>
	public int max;
	/// <summary>
	/// Number (2 to 20) of the locked car whose prompt select opened. yes reads it to pick the flag
	/// to set. Its default of 0 matches no branch in yes.
	/// </summary>
	public int carselection;
	public GUISkin skin1;
	/// <summary>
	/// Labels. Start fills indices 0, 1 and 4 to 8 once with localized text, and OnGUI keeps
	/// rewriting 2 (price or status) and 3 (car name). The array therefore needs at least nine
	/// entries.
	/// </summary>
	public Text[] ch;
	/// <summary>
	/// Shows the coin balance. Update rewrites it every frame, so a purchase in yes appears without
	/// any extra refresh code.
	/// </summary>
	public Text totalmoney;
	private LanguageManager thisLanguageManager;

	/// <summary>
	/// Puts gods.Length in num and localizes the fixed labels. The saved language code "lang" must
	/// be applied with ChangeLanguage before any GetTextValue call, or the labels would come back
	/// in whatever language the manager held before.
	/// </summary>
	void Start(){
		num = gods.Length;
		thisLanguageManager = LanguageManager.Instance;
		string lang = PlayerPrefs.GetString("lang");
		thisLanguageManager.ChangeLanguage(lang);
		ch[0].text=thisLanguageManager.GetTextValue("Back");
		ch[1].text=thisLanguageManager.GetTextValue("Select");
		ch[4].text=thisLanguageManager.GetTextValue("Unlock this Car for");
		ch[5].text=thisLanguageManager.GetTextValue("Yes");
		ch[6].text=thisLanguageManager.GetTextValue("No");
		ch[7].text=thisLanguageManager.GetTextValue("Collect More");
		ch[8].text=thisLanguageManager.GetTextValue("to Unlock this Car.");
	}

	/// <summary>
	/// Escape leaves for the "Settings" scene. The balance is read fresh from "money" each frame,
	/// and PlayerPrefs.GetInt gives 0 when the key has never been saved.
	/// </summary>
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Settings");
		}
		totalmoney.text = PlayerPrefs.GetInt("money").ToString();
	}

	/// <summary>
	/// Button version of the Escape path in Update, loading the same "Settings" scene.
	/// </summary>
	public void bk(){
		Application.LoadLevel("Settings");
	}

	/// <summary>
	/// Scans downward from max for the active car, hides it and shows the one before it. When the
	/// active car is gods[0], the scan reaches x == 0 and stops, so the first car stays. Example:
	/// with gods[5] active, x = 5 hides 5 and shows 4.
	/// </summary>
	public void left(){
		for (int x = max; x >= 0; x--)
		{
			if (x == 0)
				break;
			
			if (gods[x].activeInHierarchy)
			{
				gods[x].SetActive(false);
				gods[x - 1].SetActive(true);
				// Without this break the scan would continue to x - 1, find the car just shown
				// active, and keep stepping until index 0.
				break;         
			}
		}
	}
	/// <summary>
	/// Scans upward from 0 for the active car, hides it and shows the next one. gods[max] is never
	/// tested, so when the last car is active the call changes nothing. Example: gods[3] active
	/// hides 3 and shows 4.
	/// </summary>
	public void right(){
		for (int x = 0; x < max; x++)
		{
			if (gods[x].activeInHierarchy)
			{
				gods[x].SetActive (false);
				gods[x+1].SetActive (true);
				// Needed for the same reason as in left: otherwise the car just shown at x + 1
				// would be found on the next pass and the selection would run to the end.
				break;
			}
		}
	}


	/// <summary>
	/// Handles the Select button for whichever car is active. An owned or free car N gets "f1car1"
	/// set to N and saved, then "Level Selection" is loaded and an analytics event is sent with the
	/// car's name as key and 1 as value. A locked car instead opens the purchase prompt. The checks
	/// are separate ifs rather than else-ifs, so with one active car only one branch does anything.
	/// The analytics call sits after LoadLevel within this same method and still runs in this call.
	/// </summary>
	public void select(){
		// car1 has no ownership check, so it can always be chosen.
		if (car1.activeInHierarchy) {
			Debug.Log ("Clicked");
			// Save writes to disk at once, so the choice survives even if the app stops during the
			// scene change.
			PlayerPrefs.SetInt ("f1car1", 1);
			PlayerPrefs.Save ();
			Application.LoadLevel ("Level Selection");
			var eventName = "Cars Part 1";
			var eventParamaters = new Dictionary <string, object>(){
				{"DSK Pinacle M001", 1}
			};
			UnityAnalytics.CustomEvent (eventName, eventParamaters);
		}

		// Car 2 uses flag "fcar0". Every later car uses the flag two below its own number, the
		// same key that OnGUI and yes use.
		if (car2.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar0") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1", 2);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"DSK PRO M6", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				// Locked car: the prompt replaces the list, and carselection remembers 2 so yes
				// knows that "fcar0" is the flag to set.
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 2;
			}
		}
				
		if (car3.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar1") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",3);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"DSK Rhino 800", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 3;
			}
		}

		if (car4.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar2") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",4);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"DSK Super GT", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 4;
			}
		}

		if (car5.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar3") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",5);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"DSK UNI C09", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 5;
			}
		}

		if (car6.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar4") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",6);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"Jubatus F100", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 6;
			}
		}

		if (car7.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar5") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",7);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"Jubatus GT", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 7;
			}
		}

		if (car8.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar6") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",8);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"Jubatus MP1000", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 8;
			}
		}

		if (car9.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar7") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",9);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"Jubatus Turbo GT", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 9;
			}
		}

		if (car10.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar8") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",10);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 1";
				var eventParamaters = new Dictionary <string, object>(){
					{"Jubatus V8-P600", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 10;
			}
		}
		// Cars 1 to 10 report under the "Cars Part 1" event name, and cars 11 to 20 report under
		// "Cars Part 2".
		if (car11.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar9") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",11);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Shawn C60", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 11;
			}
		}

		if (car12.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar10") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",12);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Yaguar MARK X1", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 12;
			}
		}

		if (car13.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar11") == 1) {
				Debug.Log ("Clicked1");
				PlayerPrefs.SetInt ("f1car1",13);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Shawn JET", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 13;
			}
		}

		if (car14.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar12") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",14);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Yaguar SS 15", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 14;
			}
		}

		if (car15.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar13") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",15);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Shawn MP4-800", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 15;
			}
		}

		if (car16.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar14") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",16);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Yaguar XF V800", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 16;
			}
		}

		if (car17.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar15") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",17);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Shawn V5 400", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 17;
			}
		}

		if (car18.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar16") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",18);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Yaguar XK 350", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 18;
			}
		}

		if (car19.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar17") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",19);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Shawn V8", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 19;
			}
		}
		// car20 is the last branch and maps to flag "fcar18", the highest ownership key used in
		// the code.
		if (car20.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("fcar18") == 1) {
				Debug.Log ("Clicked");
				PlayerPrefs.SetInt ("f1car1",20);
				PlayerPrefs.Save ();
				Application.LoadLevel ("Level Selection");
				var eventName = "Cars Part 2";
				var eventParamaters = new Dictionary <string, object>(){
					{"Yaguar XKR 550", 1}
				};
				UnityAnalytics.CustomEvent (eventName, eventParamaters);
			} else {
				canvas1.SetActive (false);
				canvas2.SetActive (true);
				carselection = 20;
			}
		}
		// Runs after every branch, including the case where a scene load has already been
		// requested.
		UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(yesback);
	}

	/// <summary>
	/// Confirms a purchase for carselection N from 2 to 20. When the balance is at least 10000, it
	/// subtracts 10000, sets "fcar" N-2 to 1, saves, and returns to the car list. Otherwise it
	/// swaps the prompt to its not-enough-coins view and calls no after 3 seconds. Example: money
	/// 12500 with carselection 5 leaves 2500 and sets "fcar3". Any carselection outside 2 to 20
	/// matches no branch, and only the focus change happens.
	/// </summary>
	public void yes(){
		if (carselection == 2) {
			// The test is >=, so exactly 10000 buys the car and leaves a balance of 0, while 9999
			// fails.
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				// The balance is read a second time here rather than reused. Nothing runs between
				// the two reads, so both give the same value.
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar0", 1);
				// Saving right after both writes keeps the lower balance and the ownership flag on
				// disk together.
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				// Hides prompt elements 0 to 3 and shows 4 and 5, which Start filled from ch[7]
				// and ch[8] if those labels sit there. no later restores this exact pattern.
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				// Invoke finds the method by its name string, so renaming no would silently stop
				// this delayed reset.
				Invoke ("no", 3);
			}
		}
				
		if (carselection == 3) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar1", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 4) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar2", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 5) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar3", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 6) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar4", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 7) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar5", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 8) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar6", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}
				
		if (carselection == 9) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar7", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 10) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar8", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}
				
		// From carselection 11 on, the flags continue in the same pattern; 11 sets "fcar9",
		// matching what select and OnGUI read for car11.
		if (carselection == 11) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar9", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 12) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar10", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 13) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar11", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 14) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar12", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}
				
		if (carselection == 15) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar13", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 16) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar14", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 17) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar15", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		if (carselection == 18) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar16", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}
				
		if (carselection == 19) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar17", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}

		// The last branch: carselection 20 sets "fcar18".
		if (carselection == 20) {
			if (PlayerPrefs.GetInt ("money") >= 10000) {
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") - 10000);
				PlayerPrefs.SetInt ("fcar18", 1);
				PlayerPrefs.Save ();
				canvas1.SetActive (true);
				canvas2.SetActive (false);
			} else {
				cv2 [0].SetActive (false);
				cv2 [1].SetActive (false);
				cv2 [2].SetActive (false);
				cv2 [3].SetActive (false);
				cv2 [4].SetActive (true);
				cv2 [5].SetActive (true);
				Invoke ("no", 3);
			}
		}
		// Runs after every outcome, including the failed case where no will later set the same
		// focus again.
		UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(leftback);
	}

	/// <summary>
	/// Restores the car list and the prompt's normal layout, and moves focus to leftback. It runs
	/// both from the No button and three seconds after a failed purchase. carselection is not
	/// reset, so a later yes uses the value from the most recent select.
	/// </summary>
	public void no(){
		canvas1.SetActive (true);
		canvas2.SetActive (false);
		cv2 [0].SetActive (true);
		cv2 [1].SetActive (true);
		cv2 [2].SetActive (true);
		cv2 [3].SetActive (true);
		cv2 [4].SetActive (false);
		cv2 [5].SetActive (false);
		UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(leftback);
	}

	/// <summary>
	/// Unity may call OnGUI several times per frame, so these writes repeat continually. ch[3] gets
	/// the active car's name, and ch[2] gets "Free", the localized "CAR OWNED", or the literal
	/// price. The price "10000" is written here independently of the 10000 that yes charges, so a
	/// price change must be made in both places.
	/// </summary>
	void OnGUI(){
		GUI.skin = skin1;

		// car1 has no flag and always shows the localized "Free" with the coin icon hidden.
		if (car1.activeInHierarchy) {
			ch [3].text = "DSK Pinacle M001";
			ch [2].text = thisLanguageManager.GetTextValue("Free");
			virtualmoney.SetActive (false);
		}
				
		if (car2.activeInHierarchy) {
			ch [3].text = "DSK PRO M6";
			// Same key as in select and yes. Once a purchase sets "fcar0", the next OnGUI pass
			// switches this label to owned.
			if (PlayerPrefs.GetInt ("fcar0") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				// The price text is not localized and is shown as a plain number.
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car3.activeInHierarchy) {
			ch [3].text = "DSK Rhino 800";
			if (PlayerPrefs.GetInt ("fcar1") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car4.activeInHierarchy) {
			ch [3].text = "DSK Super GT";
			if (PlayerPrefs.GetInt ("fcar2") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car5.activeInHierarchy) {
			ch [3].text = "DSK UNI C09";
			if (PlayerPrefs.GetInt ("fcar3") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car6.activeInHierarchy) {
			ch [3].text = "Jubatus F100";
			if (PlayerPrefs.GetInt ("fcar4") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}
				
		if (car7.activeInHierarchy) {
			ch [3].text = "Jubatus GT";
			if (PlayerPrefs.GetInt ("fcar5") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car8.activeInHierarchy) {
			ch [3].text = "Jubatus MP1000";
			if (PlayerPrefs.GetInt ("fcar6") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car9.activeInHierarchy) {
			ch [3].text = "Jubatus Turbo GT";
			if (PlayerPrefs.GetInt ("fcar7") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car10.activeInHierarchy) {
			ch [3].text = "Jubatus V8-P600";
			if (PlayerPrefs.GetInt ("fcar8") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		// car11 reads "fcar9", keeping the two-below mapping across the boundary between the two
		// name groups.
		if (car11.activeInHierarchy) {
			ch [3].text = "Shawn C60";
			if (PlayerPrefs.GetInt ("fcar9") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}
				
		if (car12.activeInHierarchy) {
			ch [3].text = "Yaguar MARK X1";
			if (PlayerPrefs.GetInt ("fcar10") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}
				
		if (car13.activeInHierarchy) {
			ch [3].text = "Shawn JET";
			if (PlayerPrefs.GetInt ("fcar11") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car14.activeInHierarchy) {
			ch [3].text = "Yaguar SS 15";
			if (PlayerPrefs.GetInt ("fcar12") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car15.activeInHierarchy) {
			ch [3].text = "Shawn MP4-800";
			if (PlayerPrefs.GetInt ("fcar13") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car16.activeInHierarchy) {
			ch [3].text = "Yaguar XF V800";
			if (PlayerPrefs.GetInt ("fcar14") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car17.activeInHierarchy) {
			ch [3].text = "Shawn V5 400";
			if (PlayerPrefs.GetInt ("fcar15") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		if (car18.activeInHierarchy) {
			ch [3].text = "Yaguar XK 350";
			if (PlayerPrefs.GetInt ("fcar16") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}
				
		if (car19.activeInHierarchy) {
			ch [3].text = "Shawn V8";
			if (PlayerPrefs.GetInt ("fcar17") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}

		// car20 reads "fcar18", the last flag. When none of car1 to car20 is active, ch[2], ch[3]
		// and virtualmoney keep whatever they last showed.
		if (car20.activeInHierarchy) {
			ch [3].text = "Yaguar XKR 550";
			if (PlayerPrefs.GetInt ("fcar18") == 1) {
				ch [2].text = thisLanguageManager.GetTextValue("CAR OWNED");
				virtualmoney.SetActive (false);
			} else {
				ch [2].text = "10000";
				virtualmoney.SetActive (true);
			}
		}
	}
}
