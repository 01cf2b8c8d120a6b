/*
 * Counts trigger entries per tagged car and, every half second, sorts those counts to find which
 * place slot 0 holds. The tag handler writes into r1.cars, and fun sorts a copy in r1.car and
 * stores the place in r1.ranking.
 */
using UnityEngine;

public class count2 : MonoBehaviour {
	public rank2 r1;
	private int temp, tempr;
	void Start()
	{
		// First call after one second, then every half second.
		InvokeRepeating("fun",1,.5f);
	}
	void fun()
	{
		// Each slot is labelled with its index plus one so the labels can travel with the counts
		// through the sort.
		for(int i=0;i<r1.myrank.Length;i++)
		{
			r1.myrank[i]=i+1;
		}
		for(int i=0;i<r1.cars.Length;i++)
		{
			r1.car[i]=r1.cars[i];
		}
		// Swap sort into descending count, and equal counts are not swapped. For example, counts
		// {2,3,1} become {3,2,1} and labels become {2,1,3}.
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
			// The position now holding label 1 is slot 0's place, so the example above gives
			// ranking 2.
			if(r1.myrank[i]==1)
			{
				r1.ranking=i+1;
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Tags "car" and "AI1" to "AI10" map to slots 0 to 10, and any other tag changes nothing.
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
		if(col.gameObject.tag == "AI8")
		{
			r1.cars[8]++;
		}
		if(col.gameObject.tag == "AI9")
		{
			r1.cars[9]++;
		}
		if(col.gameObject.tag == "AI10")
		{
			r1.cars[10]++;
		}
	}
}
