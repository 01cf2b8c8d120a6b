/*
 * Switches from one panel back to another: pressing Escape or calling bk hides cr and shows mn,
 * and on two listed device models also selects play.
 */
using UnityEngine;

public class back : MonoBehaviour {

	public GameObject cr;
	public GameObject mn;
	public GameObject play;

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			cr.SetActive (false);
			mn.SetActive (true);
			// Only on these device models does play become the EventSystem's selected object;
			// elsewhere the selection is left unchanged.
			if (SystemInfo.deviceModel.Equals("Amazon AFTB") || SystemInfo.deviceModel.Equals("Amazon AFTM")){
				UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(play);
			}
		}
	}

	/// <summary>
	/// Repeats the Escape branch of Update for callers outside the key check.
	/// </summary>
	public void bk(){
		cr.SetActive (false);
		mn.SetActive (true);
		if (SystemInfo.deviceModel.Equals("Amazon AFTB") || SystemInfo.deviceModel.Equals("Amazon AFTM")){
			UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(play);
		}
	}

}
