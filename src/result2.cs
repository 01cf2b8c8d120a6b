/*
 * Shows an eleven-row standings board built from r1's per-car counts and laps, plus an mm:ss
 * clock. Update resets the label arrays to slot order, reloads counts and laps, advances tymer
 * once chalo is set, and then calls arrange. arrange sorts all the arrays together by count and
 * writes each row to its GUIText. chalo turns on six seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class result2 : MonoBehaviour {

	public rank2 r1;
	public timer2 t1;
	public GUIText[] points;
	public GUIText[] names;
	public GUIText[] carnmb;
	public GUIText[] lapno;
	public GUIText totallaps, time;
	public string[] nametemp;
	public int[] carnumbers = {6,22,13,17,79,58,44,84,2,31,9};
	public int[] ranking = {1,2,3,4,5,6,7,8,9,10,11};
	public float[] pointsf = new float[11];
	public int[] lapcount = new int[11];
	public float tymer;
	public bool chalo;
	private float temp;
	private string str;
	private int temp1, temp2, temp3;

	void Start () {
		StartCoroutine(startClock());
	}
	void Update () {
		// The name, number and rank arrays are restored every frame because arrange shuffles them
		// in place. The counts copied below are always in slot order, so without this reset names
		// would drift away from their counts.
		nametemp[0] = PlayerPrefs.GetString("Saved Name");
		nametemp[1] = "D. Breaker";
		nametemp[2] = "S. Blaine";
		nametemp[3] = "W. Drake";
		nametemp[4] = "P. Ryder";
		nametemp[5] = "J. Edward";
		nametemp[6] = "L. Gabriel";
		nametemp[7] = "H. Tamer";
		nametemp[8] = "W. Lail";
		nametemp[9] = "Y. Malorn";
		nametemp[10] = "Mycin";
		carnumbers[0] = 6;
		carnumbers[1] = 22;
		carnumbers[2] = 13;
		carnumbers[3] = 17;
		carnumbers[4] = 79;
		carnumbers[5] = 58;
		carnumbers[6] = 44;
		carnumbers[7] = 84;
		carnumbers[8] = 2;
		carnumbers[9] = 31;
		carnumbers[10] = 9;
		ranking[0] = 1;
		ranking[1] = 2;
		ranking[2] = 3;
		ranking[3] = 4;
		ranking[4] = 5;
		ranking[5] = 6;
		ranking[6] = 7;
		ranking[7] = 8;
		ranking[8] = 9;
		ranking[9] = 10;
		ranking[10] = 11;

		// The total shown is slot 0's lap count.
		totallaps.text = r1.laps[0] + string.Empty;

		for(int i = 0; i < 11; i++)
		{
			pointsf[i] = r1.cars[i];
		}
		for(int i = 0; i < 11; i++)
		{
			lapcount[i] = r1.laps[i];
		}

		
		// The clock counts here, once a frame; OnGUI runs several times a frame.
		if(chalo == true)
			tymer += Time.deltaTime; //time since last frame
		arrange();
	}
	void arrange()
	{
		// Swap sort into descending count that carries every parallel array along. For example,
		// counts {1,3} swap so that the second car's name, number and laps move to the top row.
		for(int i = 0; i < 11; i++)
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
		// Rows are written for each pointsf entry, so each GUIText array must hold at least eleven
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
		// Counting is held back for six seconds after Start.
		yield return new WaitForSeconds(6);
		chalo = true;
	}
	void OnGUI () {
		if(chalo == true)
		{
			string niceTime = string.Empty;
        // For example, tymer = 61.2 gives seconds 1.2 and minutes 1.02.
        float seconds = tymer%60; //gives us seconds as a number, between 0-59
        float minutes = tymer/60;
		// Whole minutes and whole seconds are padded to two digits, so 61.2 becomes "01:01". Past
		// 99 minutes, the minutes field grows beyond two digits.
		niceTime = string.Format("{1:00}:{2:00}", minutes, (int)minutes, (int)seconds);//will output 00:00
		time.text = niceTime + string.Empty;
		}
   
	}
}
