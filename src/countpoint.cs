/*
 * Counts trigger entries per tagged car and, every half second, sorts a copy of the counts to find
 * the place of slot 0, which it stores in r1.ranking.
 */
using UnityEngine;

public class countpoint : MonoBehaviour {
	public Rank r1;
	private int temp, tempr;
	void Start()
	{
		// First run one second after Start, then every half second.
		InvokeRepeating("fun",1,.5f);
	}
	void fun()
	{
		// The labels start as index plus one, and the sort carries them along with the counts.
		for(int i=0;i<r1.myrank.Length;i++)
		{
			r1.myrank[i]=i+1;
		}
		for(int i=0;i<r1.cars.Length;i++)
		{
			r1.car[i]=r1.cars[i];
		}
		// Swap sort into descending order, and ties stay unswapped. For example, counts {1,4}
		// become {4,1} with labels {2,1}.
		for(int i=0;i<r1.cars.Length;i++)
		{
			for(int j=i;j<r1.cars.Length;j++)
			{
				if(r1.car[i]<r1.car[j])
				{
					temp=r1.car[i];
					r1.car[i]=r1.car[j];
					r1.car[j]=temp;
					tempr=r1.myrank[i];
					r1.myrank[i]=r1.myrank[j];
					r1.myrank[j]=tempr;
				}
			}
		}
		for(int i=0;i<r1.cars.Length;i++)
		{
			// The position holding label 1 is slot 0's place, which is 2 in the example above.
			if(r1.myrank[i]==1)
			{
				r1.ranking=i+1;
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Only "car" and "AI1" to "AI7" are counted, into slots 0 to 7.
		if(col.gameObject.tag == "car")
		{
			r1.cars[0]++;
		}
		if(col.gameObject.tag == "AI1")
		{
			r1.cars[1]++;
		}
		if(col.gameObject.tag == "AI2")
		{
			r1.cars[2]++;
		}
		if(col.gameObject.tag == "AI3")
		{
			r1.cars[3]++;
		}
		if(col.gameObject.tag == "AI4")
		{
			r1.cars[4]++;
		}
		if(col.gameObject.tag == "AI5")
		{
			r1.cars[5]++;
		}
		if(col.gameObject.tag == "AI6")
		{
			r1.cars[6]++;
		}
		if(col.gameObject.tag == "AI7")
		{
			r1.cars[7]++;
		}
	}
}
