using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
	static readonly string[] Tags = { "car", "AI1", "AI2", "AI3", "AI4", "AI5", "AI6", "AI7" };

	Rank rank;
	checkpoint1 gate1;
	checkpoint2 gate2;
	checkpoint3 gate3;
	countpoint count;
	Collider[] cars;

	void LayOut8()
	{
		cars = Tags.Select(t => Add<Collider>(t == "car" ? "Car" : t, t)).ToArray();
		rank = Add<Rank>();
		gate1 = Add<checkpoint1>();
		gate2 = Add<checkpoint2>();
		gate3 = Add<checkpoint3>();
		(gate1.c2, gate1.c3, gate1.e1) = (gate2, gate3, rank);
		count = Add<countpoint>();
		count.r1 = rank;
	}

	void Lap(int car, bool thirdFirst = false)
	{
		Enter(gate1, cars[car]);
		Enter(thirdFirst ? gate3 : gate2, cars[car]);
		Enter(thirdFirst ? gate2 : gate3, cars[car]);
		Host.Frame(0.1f);
	}

	[Fact]
	public void ARaceLaidOutAsTheExampleGivesLapsAndPositionAndStopsAtTheSavedLength()
	{
		PlayerPrefs.SetInt("flag0", 2);
		LayOut8();
		Host.Frame(0.1f);
		Lap(0);
		Lap(3, thirdFirst: true);
		Enter(count, cars[3]);
		Enter(count, cars[3]);
		Enter(count, cars[0]);
		Frames(10);
		Assert.Equal(new[] { 1, 0, 0, 1, 0, 0, 0, 0 }, rank.laps);
		Assert.Equal(2, rank.ranking);
		Assert.Equal(1f, Time.timeScale);
		Lap(0);
		Assert.Equal(0f, Time.timeScale);
	}
}
