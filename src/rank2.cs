using UnityEngine;

public class rank2 : MonoBehaviour {
	
	public int ranking;
	/// <summary>
	/// Slot 0 is the player and slots 1 to 10 are AI1 to AI10.
	/// </summary>
	public int[] cars = new int[11];
	public int[] car = new int[12];
	public int[] laps = new int[11];
	/// <summary>
	/// Holds each car's slot plus one and is reset to these values before every sort.
	/// </summary>
	public int[] myrank = {1,2,3,4,5,6,7,8,9,10,11};// we are providing the array values
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
