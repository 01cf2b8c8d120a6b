/*
 * Switches cameras when an on-screen button is tapped: a press turns the next camera on, and a
 * release turns the others off and moves the index on.
 */
using UnityEngine;

public class camerachange : MonoBehaviour {
public GameObject[] cameras;
public GUITexture button;
public GameObject camera2;
public GameObject vc;
public GameObject race;
public GameObject discbrake;
int next =1;
	// Use this for initialization
	void Start () 
	{
	camera2.SetActive(true);
	race.SetActive(true);
		discbrake.SetActive(true);
		vc.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
foreach (Touch touch in Input.touches) 
{
if (touch.phase == TouchPhase.Began && button.HitTest(touch.position))
{
cameras[next].SetActive(true);
}
else if (touch.phase == TouchPhase.Ended && button.HitTest(touch.position))
{
for(int k=0;k<cameras.Length;k++)
{
if(k!=next)
{
cameras[k].SetActive(false);
}
}
next++;
// The index wraps after 2 whatever the array length, so from its start of 1 the order is 1, 2, 0,
// 1.
if(next>2)
{
next=0;
}

}

}}
}
