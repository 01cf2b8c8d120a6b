/*
 * Third zone of the checkpointa1 lap scheme, behaving like checkpointa2 by raising flags on entry.
 * Whether a car reaches this zone or checkpointa2 first does not matter, because checkpointa1
 * needs both flags set after its own.
 */
using UnityEngine;

public class checkpointa3 : MonoBehaviour {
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
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "car")
		{
			flag1 = true;
		}
		if(col.gameObject.tag == "AI1")
		{
			ai1 = true;
		}
		if(col.gameObject.tag == "AI2")
		{
			ai2 = true;
		}
		if(col.gameObject.tag == "AI3")
		{
			ai3 = true;
		}
		if(col.gameObject.tag == "AI4")
		{
			ai4 = true;
		}
		if(col.gameObject.tag == "AI5")
		{
			ai5 = true;
		}
		if(col.gameObject.tag == "AI6")
		{
			ai6 = true;
		}
		if(col.gameObject.tag == "AI7")
		{
			ai7 = true;
		}
		if(col.gameObject.tag == "AI8")
		{
			ai8 = true;
		}
		if(col.gameObject.tag == "AI9")
		{
			ai9 = true;
		}
		if(col.gameObject.tag == "AI10")
		{
			ai10 = true;
		}
	}
}
