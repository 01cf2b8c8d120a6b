/*
 * Uses the same lap scheme as checkpoint1, for the player and ten AI cars, with checkpointa2,
 * checkpointa3 and r2. Entering this zone raises the car's flag here and clears its flags on the
 * other two zones. Once both of those have also been entered, Update adds one to r2.laps at that
 * car's index and clears all three flags. Index 0 is the "car" tag and 1 to 10 are "AI1" to
 * "AI10". No lap target here stops time.
 */
using UnityEngine;

public class checkpointa1 : MonoBehaviour {
	/// <summary>
	/// One flag per car: flag1 for the player and aiN for the car tagged "AIN". True means this
	/// zone was entered and no lap has been counted since.
	/// </summary>
	public bool flag1,
				ai1,
				ai2,
				ai3,
				ai4,
				ai5,
				ai6,
				ai7,
				ai8,
				ai9,
				ai10;
	public checkpointa2 ca2;
	public checkpointa3 ca3;
	public rank2 r2;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A lap counts on the first frame all three flags hold, so each car gains at most one lap
		// per frame. Because this flag is cleared as well, ca2 and ca3 cannot count again until
		// the car comes back here.
		if(flag1 && ca2.flag1 && ca3.flag1)
		{
			r2.laps[0]+=1;
			ca2.flag1=false;
			flag1=false;
			ca3.flag1= false;
		}
		if(ai1 && ca2.ai1 && ca3.ai1)
		{
			r2.laps[1]+=1;
			ca2.ai1=false;
			ai1=false;
			ca3.ai1= false;
		}
		if(ai2 && ca2.ai2 && ca3.ai2)
		{
			r2.laps[2]+=1;
			ca2.ai2=false;
			ai2=false;
			ca3.ai2= false;
		}
		if(ai3 && ca2.ai3 && ca3.ai3)
		{
			r2.laps[3]+=1;
			ca2.ai3=false;
			ai3=false;
			ca3.ai3= false;
		}
		if(ai4 && ca2.ai4 && ca3.ai4)
		{
			r2.laps[4]+=1;
			ca2.ai4=false;
			ai4=false;
			ca3.ai4= false;
		}
		if(ai5 && ca2.ai5 && ca3.ai5)
		{
			r2.laps[5]+=1;
			ca2.ai5=false;
			ai5=false;
			ca3.ai5= false;
		}
		if(ai6 && ca2.ai6 && ca3.ai6)
		{
			r2.laps[6]+=1;
			ca2.ai6=false;
			ai6=false;
			ca3.ai6= false;
		}
		if(ai7 && ca2.ai7 && ca3.ai7)
		{
			r2.laps[7]+=1;
			ca2.ai7=false;
			ai7=false;
			ca3.ai7= false;
		}
		if(ai8 && ca2.ai8 && ca3.ai8)
		{
			r2.laps[8]+=1;
			ca2.ai8=false;
			ai8=false;
			ca3.ai8= false;
		}
		if(ai9 && ca2.ai9 && ca3.ai9)
		{
			r2.laps[9]+=1;
			ca2.ai9=false;
			ai9=false;
			ca3.ai9= false;
		}
		if(ai10 && ca2.ai10 && ca3.ai10)
		{
			r2.laps[10]+=1;
			ca2.ai10=false;
			ai10=false;
			ca3.ai10= false;
		}
	}
	/// <summary>
	/// The tag checks are independent and an object has one tag, so at most one branch runs.
	/// Clearing ca2 and ca3 restarts that car's sequence, so entering this zone again partway
	/// through a lap discards the progress made so far.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "car")
		{
			flag1 = true;
			if(ca3.flag1 == true)
			{
				ca3.flag1=false;
			}
			if(ca2.flag1 == true)
			{
				ca2.flag1=false;
			}
		}
		if(col.gameObject.tag == "AI1")
		{
			ai1 = true;
			if(ca3.ai1 == true)
			{
				ca3.ai1=false;
			}
			if(ca2.ai1 == true)
			{
				ca2.ai1=false;
			}
		}
		if(col.gameObject.tag == "AI2")
		{
			ai2 = true;
			if(ca3.ai2 == true)
			{
				ca3.ai2=false;
			}
			if(ca2.ai2 == true)
			{
				ca2.ai2=false;
			}
		}
		if(col.gameObject.tag == "AI3")
		{
			ai3 = true;
			if(ca3.ai3 == true)
			{
				ca3.ai3=false;
			}
			if(ca2.ai3 == true)
			{
				ca2.ai3=false;
			}
		}
		if(col.gameObject.tag == "AI4")
		{
			ai4 = true;
			if(ca3.ai4 == true)
			{
				ca3.ai4=false;
			}
			if(ca2.ai4 == true)
			{
				ca2.ai4=false;
			}
		}
		if(col.gameObject.tag == "AI5")
		{
			ai5 = true;
			if(ca3.ai5 == true)
			{
				ca3.ai5=false;
			}
			if(ca2.ai5 == true)
			{
				ca2.ai5=false;
			}
		}
		if(col.gameObject.tag == "AI6")
		{
			ai6 = true;
			if(ca3.ai6 == true)
			{
				ca3.ai6=false;
			}
			if(ca2.ai6 == true)
			{
				ca2.ai6=false;
			}
		}
		if(col.gameObject.tag == "AI7")
		{
			ai7 = true;
			if(ca3.ai7 == true)
			{
				ca3.ai7=false;
			}
			if(ca2.ai7 == true)
			{
				ca2.ai7=false;
			}
		}
		if(col.gameObject.tag == "AI8")
		{
			ai8 = true;
			if(ca3.ai8 == true)
			{
				ca3.ai8=false;
			}
			if(ca2.ai8 == true)
			{
				ca2.ai8=false;
			}
		}
		if(col.gameObject.tag == "AI9")
		{
			ai9 = true;
			if(ca3.ai9 == true)
			{
				ca3.ai9=false;
			}
			if(ca2.ai9 == true)
			{
				ca2.ai9=false;
			}
		}
		if(col.gameObject.tag == "AI10")
		{
			ai10 = true;
			if(ca3.ai10 == true)
			{
				ca3.ai10=false;
			}
			if(ca2.ai10 == true)
			{
				ca2.ai10=false;
			}
		}
	}
}
