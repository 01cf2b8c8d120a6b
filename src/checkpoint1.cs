/*
 * Counts laps for the player car and seven AI cars using three trigger zones. Entering this zone
 * raises that car's flag here and clears its flags on c2 and c3, and those zones raise their own
 * flags when entered. Update adds a lap to e1.laps once all three flags for a car are up, then
 * clears them. Index 0 is the "car" tag and indexes 1 to 7 are "AI1" to "AI7".
 */
using UnityEngine;

public class checkpoint1 : MonoBehaviour {
	public bool flag1,
	ai1,
	ai2,
	ai3,
	ai4,
	ai5,
	ai6,
	ai7;
	public checkpoint2 c2;
	public checkpoint3 c3;
	public Rank e1;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Example: a car enters this zone, then c2, then c3. On the next frame all three flags
		// hold, laps[0] goes from 0 to 1, and the car must enter this zone again before it can
		// count another lap.
		if(flag1 && c2.flag1 && c3.flag1)
		{
			e1.laps[0]+=1;
			c2.flag1=false;
			flag1=false;
			c3.flag1= false;
		}
		if(ai1 && c2.ai1 && c3.ai1)
		{
			e1.laps[1]+=1;
			c2.ai1=false;
			ai1=false;
			c3.ai1= false;
		}
		if(ai2 && c2.ai2 && c3.ai2)
		{
			e1.laps[2]+=1;
			c2.ai2=false;
			ai2=false;
			c3.ai2= false;
		}
		if(ai3 && c2.ai3 && c3.ai3)
		{
			e1.laps[3]+=1;
			c2.ai3=false;
			ai3=false;
			c3.ai3= false;
		}
		if(ai4 && c2.ai4 && c3.ai4)
		{
			e1.laps[4]+=1;
			c2.ai4=false;
			ai4=false;
			c3.ai4= false;
		}
		if(ai5 && c2.ai5 && c3.ai5)
		{
			e1.laps[5]+=1;
			c2.ai5=false;
			ai5=false;
			c3.ai5= false;
		}
		if(ai6 && c2.ai6 && c3.ai6)
		{
			e1.laps[6]+=1;
			c2.ai6=false;
			ai6=false;
			c3.ai6= false;
		}
		if(ai7 && c2.ai7 && c3.ai7)
		{
			e1.laps[7]+=1;
			c2.ai7=false;
			ai7=false;
			c3.ai7= false;
		}
		// The stored "flag0" value is compared every frame, and PlayerPrefs.GetInt gives 0 for a
		// missing key, which equals laps[0] before any lap.
		if(e1.laps[0] == PlayerPrefs.GetInt("flag0"))
		{
			Time.timeScale=0;
		}
	}
	/// <summary>
	/// Clearing c2 and c3 here means they only count when reached after this zone, so passing them
	/// first earns nothing.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "car")
		{
			flag1 = true;
			if(c3.flag1 == true) 
			{
				c3.flag1=false;
			}
			if(c2.flag1 == true)
			{
				c2.flag1=false;
			}
		}
		if(col.gameObject.tag == "AI1")
		{
			ai1 = true;
			if(c3.ai1 == true)
			{
				c3.ai1=false;
			}
			if(c2.ai1 == true)
			{
				c2.ai1=false;
			}
		}
		if(col.gameObject.tag == "AI2")
		{
			ai2 = true;
			if(c3.ai2 == true)
			{
				c3.ai2=false;
			}
			if(c2.ai2 == true)
			{
				c2.ai2=false;
			}
		}
		if(col.gameObject.tag == "AI3")
		{
			ai3 = true;
			if(c3.ai3 == true)
			{
				c3.ai3=false;
			}
			if(c2.ai3 == true)
			{
				c2.ai3=false;
			}
		}
		if(col.gameObject.tag == "AI4")
		{
			ai4 = true;
			if(c3.ai4 == true)
			{
				c3.ai4=false;
			}
			if(c2.ai4 == true)
			{
				c2.ai4=false;
			}
		}
		if(col.gameObject.tag == "AI5")
		{
			ai5 = true;
			if(c3.ai5 == true)
			{
				c3.ai5=false;
			}
			if(c2.ai5 == true)
			{
				c2.ai5=false;
			}
		}
		if(col.gameObject.tag == "AI6")
		{
			ai6 = true;
			if(c3.ai6 == true)
			{
				c3.ai6=false;
			}
			if(c2.ai6 == true)
			{
				c2.ai6=false;
			}
		}
		if(col.gameObject.tag == "AI7")
		{
			ai7 = true;
			if(c3.ai7 == true)
			{
				c3.ai7=false;
			}
			if(c2.ai7 == true)
			{
				c2.ai7=false;
			}
		}
	}
}
