/*
 * Builds an eight-row standings board from r1's per-car counts and laps and shows an mm:ss race
 * clock. Each frame, Update restores the parallel name, number and rank arrays to slot order,
 * copies fresh counts and laps, advances the clock, then calls arrange, which sorts every array by
 * count and writes the GUIText rows. The clock starts six seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class result : MonoBehaviour {

	public Rank r1;
	public timer t2;
	public GUIText[] points;
	public GUIText[] names;
	public GUIText[] carnmb;
	public GUIText[] lapno;
	public GUIText totalap, totaltime;
	public string[] nametemp;
	public int[] carnumbers = {6,22,13,17,79,58,44,84};
	public int[] ranking = {1,2,3,4,5,6,7,8};
	public float[] pointsf = new float[8];
	public int[] lapcount = new int[8];
	public float tymer2;
	public bool going;
	private float temp;
	private string str;
	private int temp1, temp2, temp3;

	void Start () {
		StartCoroutine(startClock());
	}
	void Update () {
		// These arrays are reset every frame because arrange reorders them in place. The counts
		// copied below are in slot order, so the labels must match that order or rows would pair
		// the wrong name with a count.
		nametemp[0] = PlayerPrefs.GetString("Saved Name");
		nametemp[1] = "D. Breaker";
		nametemp[2] = "S. Blaine";
		nametemp[3] = "W. Drake";
		nametemp[4] = "P. Ryder";
		nametemp[5] = "J. Edward";
		nametemp[6] = "L. Gabriel";
		nametemp[7] = "H. Tamer";
		carnumbers[0] = 6;
		carnumbers[1] = 22;
		carnumbers[2] = 13;
		carnumbers[3] = 17;
		carnumbers[4] = 79;
		carnumbers[5] = 58;
		carnumbers[6] = 44;
		carnumbers[7] = 84;
		ranking[0] = 1;
		ranking[1] = 2;
		ranking[2] = 3;
		ranking[3] = 4;
		ranking[4] = 5;
		ranking[5] = 6;
		ranking[6] = 7;
		ranking[7] = 8;

		// Shows only slot 0's lap count.
		totalap.text = r1.laps[0] + string.Empty;

		for(int i = 0; i < 8; i++)
		{
			pointsf[i] = r1.cars[i];
		}
		for(int i = 0; i < 8; i++)
		{
			lapcount[i] = r1.laps[i];
		}

		
		// The clock counts here, once a frame; OnGUI runs several times a frame.
		if(going == true)
			tymer2 += Time.deltaTime; //time since last frame
		arrange();
	}
	void arrange()
	{
		// Swap sort into descending count, and every parallel array is swapped together so each
		// row keeps its own name, number and laps. Equal counts are not swapped.
		for(int i = 0; i < 8; i++)
		{
			for(int j = i; j < r1.cars.Length; j++)
			{
				if(pointsf[i] < pointsf[j])
				{
					temp = pointsf[i];
					pointsf[i] = pointsf[j];
					pointsf[j] = temp;
					str = nametemp[i];
					nametemp[i] = nametemp[j];
					nametemp[j] = str;
					temp1 = carnumbers[i];
					carnumbers[i] = carnumbers[j];
					carnumbers[j] = temp1;
					temp3 = ranking[i];
					ranking[i] = ranking[j];
					ranking[j] = temp3;
					temp2 = lapcount[i];
					lapcount[i] = lapcount[j];
					lapcount[j] = temp2;
				}
			}
		}
		// One row is written per pointsf entry, so every GUIText array needs at least eight
		// elements.
		for(int i = 0; i < pointsf.Length; i++)
		{
			points[i].text = pointsf[i] + string.Empty;
			names[i].text = nametemp[i]; 
			carnmb[i].text = carnumbers[i] + string.Empty;
			lapno[i].text = lapcount[i] + string.Empty;
		}
	}
	IEnumerator startClock()
	{
		// The clock stays still for six seconds after Start.
		yield return new WaitForSeconds(6);
		going = true;
	}
	void OnGUI () {
		if(going == true)
		{
			string niceTime = string.Empty;
        // For example, tymer2 = 125.7 gives seconds 5.7 and minutes about 2.1.
        float seconds = tymer2%60; //gives us seconds as a number, between 0-59
        float minutes = tymer2/60;
		// Only the whole minutes and whole seconds are shown, each padded to two digits, so 125.7
		// becomes "02:05".
		niceTime = string.Format("{1:00}:{2:00}", minutes, (int)minutes, (int)seconds);//will output 00:00
		totaltime.text = niceTime + string.Empty;
		}
   
	}
}
