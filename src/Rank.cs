using UnityEngine;

/// <summary>
/// Per-car race data. laps holds one lap count per car: index 0 is the player (tag "car"), 1 to 7
/// are AI1 to AI7, as written by checkpoint1.
/// </summary>
public class Rank : MonoBehaviour {
	public int ranking;
	public  int[] cars = new int[8];
	public  int[] car = new int[9];
	public int[] laps = new int[8]; 

	public int[] myrank = new int[]{1,2,3,4,5,6,7,8};
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
