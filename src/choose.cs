/*
 * Shows one of twenty scene objects, picked by an integer stored in PlayerPrefs under the key
 * f1car1. When this component awakes, Awake reads that number. For 1 through 20 it switches the
 * matching targetN object and all its children on, and the other nineteen off. Any other number,
 * including the 0 that PlayerPrefs.GetInt returns for a key that was never set, matches no branch
 * and changes nothing. The twenty Inspector-assigned fields are the only state. Start and Update
 * are empty, so the choice is applied once, when this component first awakes after its scene
 * loads.
 */
using UnityEngine;

public class choose : MonoBehaviour {
	
	/// <summary>
	/// Each targetN is paired with stored value N only through the hand-written branches in Awake,
	/// not by any list or index. Adding a twenty-first object therefore needs a new field, a new
	/// branch, and a false call for the new field in every existing branch. Without those, the new
	/// object can stay visible beside the chosen one.
	/// </summary>
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	public GameObject target9;
	public GameObject target10;
	public GameObject target11;
	public GameObject target12;
	public GameObject target13;
	public GameObject target14;
	public GameObject target15;
	public GameObject target16;
	public GameObject target17;
	public GameObject target18;
	public GameObject target19;
	/// <summary>
	/// target20 is the highest value handled, so 21 and above fall through every test. Each branch
	/// calls a method on all twenty fields. If any field is left unassigned, the matching branch
	/// throws at that call for every value from 1 to 20. Calls earlier in that branch will already
	/// have run, leaving a partial selection.
	/// </summary>
	public GameObject target20;

	/// <summary>
	/// Unity calls Awake on the active objects of a loading scene before any of their Start
	/// methods. So other scripts' Start methods see the selection already made. The order between
	/// different objects' Awake calls is not fixed, so another script's Awake may still see the
	/// scene's saved active states. Components on targets switched off here get no Start or Update
	/// while their object stays inactive.
	/// </summary>
	void Awake () {

		// The key is read again in every else-if test, so value 20 costs twenty GetInt calls
		// before its branch runs. Nothing between the tests writes the key, so each test sees the
		// same number. The comparison is an exact int match: only the whole numbers 1 to 20 select
		// a branch.
		if(PlayerPrefs.GetInt("f1car1") == 1){
			// SetActiveRecursively sets the active flag on this object and on every object below
			// it in the hierarchy. Children that were switched off on their own in the scene are
			// turned back on together with their parent.
			target1.SetActiveRecursively(true);
			// The other nineteen are switched off explicitly rather than left as the scene saved
			// them. This way, exactly one distinct target is active after the branch, whichever
			// ones were active before Awake ran.
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			// Calls run top to bottom, so a later call on the same object overrides an earlier
			// one. For example, suppose target20 is assigned the same object as target1 and the
			// stored value is 1. Target1's object is shown at the top of this branch, then this
			// false call hides it again, and nothing is visible.
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 2){
			target1.SetActiveRecursively(false);
			// Value 2 shows target2. Every branch has the same twenty calls in the same field
			// order; only the position of the single true call moves to match the stored number.
			target2.SetActiveRecursively(true);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 3){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(true);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 4){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			// Worked case for stored value 4: the tests for 1, 2 and 3 fail and the test for 4
			// matches. Target1 to target3 are switched off, this call shows target4, and target5
			// to target20 follow as false.
			target4.SetActiveRecursively(true);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 5){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(true);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 6){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			// With value 6, the six targets from target1 up to this one have been handled by the
			// time this line runs. The remaining fourteen calls below only switch objects off.
			target6.SetActiveRecursively(true);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 7){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(true);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 8){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(true);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 9){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			// Value 9 reaches this branch after nine GetInt reads. Target9 is the only object set
			// true; all calls before and after it pass false.
			target9.SetActiveRecursively(true);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 10){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			// Value 10 shows target10. The branches for two-digit values are no different from the
			// earlier ones: the stored number is compared as an int, never as text, so 10 cannot
			// be mistaken for 1.
			target10.SetActiveRecursively(true);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 11){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(true);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 12){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			// For value 12, the eleven tests above have failed and their branches were skipped.
			// Only this branch's calls run, so no object is switched on and then off again during
			// the selection.
			target12.SetActiveRecursively(true);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 13){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(true);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 14){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			// Value 14 selects target14. A negative stored value skips this and every other
			// branch, because no test checks for anything below 1.
			target14.SetActiveRecursively(true);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 15){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(true);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 16){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			// Value 16 shows target16. The calls for target17 to target20 that follow still run,
			// so an unassigned field further down throws even though the shown object was already
			// switched on.
			target16.SetActiveRecursively(true);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 17){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(true);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 18){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			// Value 18 shows target18. Removing the false calls for target19 and target20 would
			// let those objects keep whatever state the scene gave them, so they could appear
			// alongside target18.
			target18.SetActiveRecursively(true);
			target19.SetActiveRecursively(false);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 19){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(true);
			target20.SetActiveRecursively(false);
		}else if(PlayerPrefs.GetInt("f1car1") == 20){
			target1.SetActiveRecursively(false);
			target2.SetActiveRecursively(false);
			target3.SetActiveRecursively(false);
			target4.SetActiveRecursively(false);
			target5.SetActiveRecursively(false);
			target6.SetActiveRecursively(false);
			target7.SetActiveRecursively(false);
			target8.SetActiveRecursively(false);
			target9.SetActiveRecursively(false);
			target10.SetActiveRecursively(false);
			target11.SetActiveRecursively(false);
			target12.SetActiveRecursively(false);
			target13.SetActiveRecursively(false);
			target14.SetActiveRecursively(false);
			target15.SetActiveRecursively(false);
			target16.SetActiveRecursively(false);
			target17.SetActiveRecursively(false);
			target18.SetActiveRecursively(false);
			target19.SetActiveRecursively(false);
			// Value 20 is the last case handled. For 0, 21, a negative number or an unset key, no
			// branch matches and Awake returns without touching any target. Whatever mix of states
			// the scene was saved with, with several targets or none visible, then stays as it is.
			target20.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// Start and the Update below do nothing, so changing f1car1 while this scene runs has no
	/// effect on which target is shown. The new value is only read the next time a fresh instance
	/// of this component awakes, for example when the scene is loaded again.
	/// </summary>
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
