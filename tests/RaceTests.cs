/*
 * Tests lap counting, race position and result boards for two car sets. One set is eight cars with
 * Rank, three checkpoints and a countpoint, limited by the saved "flag0" race length. The other is
 * eleven cars with rank2, checkpointa1 to checkpointa3 and count2. The constructor creates one
 * trigger collider per tag. Pass sends OnTriggerEnter for each gate in turn, then advances one
 * frame. Assertions read the per-car arrays on the rank objects, the time scale and the board
 * texts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
	/// <summary>
	/// The index into this array is the car number Pass takes: 0 is the player, n is AIn.
	/// </summary>
	static readonly string[] Tags = { "car", "AI1", "AI2", "AI3", "AI4", "AI5", "AI6", "AI7", "AI8", "AI9", "AI10" };

	Rank rank;
	checkpoint1 gate1;
	checkpoint2 gate2;
	checkpoint3 gate3;
	countpoint count;
	Collider[] cars;

	/// <summary>
	/// The player collider is named "Car" and tagged "car"; the others are named after their tag.
	/// </summary>
	public RaceTests() => cars = Tags.Select(t => Add<Collider>(t == "car" ? "Car" : t, t)).ToArray();

	/// <summary>
	/// Only gate1 holds references to the other gates and to rank, so the layout passes gate2 and
	/// gate3 to it.
	/// </summary>
	void LayOut8()
	{
		rank = Add<Rank>();
		gate1 = Add<checkpoint1>();
		gate2 = Add<checkpoint2>();
		gate3 = Add<checkpoint3>();
		(gate1.c2, gate1.c3, gate1.e1) = (gate2, gate3, rank);
		count = Add<countpoint>();
		count.r1 = rank;
	}

	/// <summary>
	/// All entries land before the single frame, so the order within one Pass is the order the
	/// gates see them.
	/// </summary>
	void Pass(int car, params Component[] gates)
	{
		foreach (Component gate in gates)
			Enter(gate, cars[car]);
		Host.Frame(0.1f);
	}

	/// <summary>
	/// The player passes gates 1,2,3 and car 3 passes 1,3,2. Both score a lap, so gates 2 and 3 may
	/// come in either order after gate 1. Car 3 has two count passes against the player's one, so
	/// the player's position is 2. A second player lap reaches the saved length of 2 and must stop
	/// time.
	/// </summary>
	[Fact]
	public void ARaceLaidOutAsTheExampleGivesLapsAndPositionAndStopsAtTheSavedLength()
	{
		PlayerPrefs.SetInt("flag0", 2);
		LayOut8();
		Host.Frame(0.1f);
		Pass(0, gate1, gate2, gate3);
		Pass(3, gate1, gate3, gate2);
		Pass(3, count, count);
		Pass(0, count);
		Frames(10);
		Assert.Equal(new[] { 1, 0, 0, 1, 0, 0, 0, 0 }, rank.laps);
		Assert.Equal(2, rank.ranking);
		Assert.Equal(1f, Time.timeScale);
		Pass(0, gate1, gate2, gate3);
		Assert.Equal(0f, Time.timeScale);
	}

	/// <summary>
	/// Order 2,3,1 ends on gate 1, which clears the two before it: no lap. In 2,1,3 gate 1 clears
	/// 2, leaving only 3. Gate 2 alone then completes the lap. Gates 2,3 with no new gate 1 add
	/// nothing.
	/// </summary>
	[Fact]
	public void ALapNeedsGatesTwoAndThreeAfterGateOneAndReenteringGateOneClearsThem()
	{
		PlayerPrefs.SetInt("flag0", 5);
		LayOut8();
		Pass(7, gate2, gate3, gate1);
		Pass(7, gate2, gate1, gate3);
		Assert.Equal(0, rank.laps[7]);
		Pass(7, gate2);
		Assert.Equal(1, rank.laps[7]);
		Pass(7, gate2, gate3);
		Assert.Equal(1, rank.laps[7]);
	}

	/// <summary>
	/// Car 8 is AI8, outside the eight entries, and the wall tag is ignored. Every lap and pass
	/// count stays 0.
	/// </summary>
	[Fact]
	public void OnlyTheEightCarTagsCountInTheEightCarSet()
	{
		PlayerPrefs.SetInt("flag0", 5);
		LayOut8();
		Pass(8, gate1, gate2, gate3, count);
		Enter(gate1, Add<Collider>("Barrier", "wall"));
		Frames(20);
		Assert.All(rank.laps, l => Assert.Equal(0, l));
		Assert.All(rank.cars, c => Assert.Equal(0, c));
	}

	[Fact]
	public void WithNoSavedRaceLengthTheRaceStopsAtOnce()
	{
		LayOut8();
		Host.Frame(0.1f);
		Assert.Equal(0f, Time.timeScale);
	}

	/// <summary>
	/// AI10 is counted at index 10. Car 5 skips the first gate and AI11 is ignored. Time keeps
	/// running, since this set has no race-length stop.
	/// </summary>
	[Fact]
	public void ElevenCarLapsCountUpToAI10AndNeverStopTheRace()
	{
		var rank2 = Add<rank2>();
		var a1 = Add<checkpointa1>();
		(a1.ca2, a1.ca3, a1.r2) = (Add<checkpointa2>(), Add<checkpointa3>(), rank2);
		Pass(10, a1, a1.ca3, a1.ca2);
		Pass(0, a1, a1.ca2, a1.ca3);
		Pass(5, a1.ca2, a1.ca3);
		Enter(a1, Add<Collider>("AI11", "AI11"));
		Enter(a1.ca2, Add<Collider>("AI11", "AI11"));
		Enter(a1.ca3, Add<Collider>("AI11", "AI11"));
		Frames(2);
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1 }, rank2.laps);
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Pass counts are player 3, car 1 five and car 2 two. After ten frames of 0.1s the position is
	/// still 0. By twelve frames it is 2, behind car 1. Three more player passes make 6, which
	/// gives position 1.
	/// </summary>
	[Fact]
	public void ThePositionIsThePlayersPlaceByPassesFirstTakenOneSecondAfterStart()
	{
		PlayerPrefs.SetInt("flag0", 5);
		LayOut8();
		Pass(0, count, count, count);
		Pass(1, count, count, count, count, count);
		Pass(2, count, count);
		Frames(7);
		Assert.Equal(0, rank.ranking);
		Frames(2);
		Assert.Equal(2, rank.ranking);
		Pass(0, count, count, count);
		Frames(5);
		Assert.Equal(1, rank.ranking);
	}

	/// <summary>
	/// Cars 10 and 8 each have three passes to the player's two, so the player is third.
	/// </summary>
	[Fact]
	public void ElevenCarPositionsCountAI10()
	{
		var rank2 = Add<rank2>();
		var count2 = Add<count2>();
		count2.r1 = rank2;
		Pass(0, count2, count2);
		Pass(10, count2, count2, count2);
		Pass(8, count2, count2, count2);
		Frames(10);
		Assert.Equal(3, rank2.ranking);
		Assert.Equal(new[] { 2, 0, 0, 0, 0, 0, 0, 0, 3, 0, 3 }, rank2.cars);
	}

	/// <summary>
	/// Rows are ordered by points: two count passes beat the player's one. Two Pass frames plus ten
	/// half-second frames is 5.2s, and the clock is still unset. At 6.2s it starts, and 250 more
	/// half-second frames make 125s, shown as 02:05.
	/// </summary>
	[Fact]
	public void TheBoardSortsRowsByPointsWithTheirNamesCarsAndLapsAndTheClockStartsAfterSixSeconds()
	{
		PlayerPrefs.SetString("Saved Name", "Ana");
		PlayerPrefs.SetInt("flag0", 5);
		LayOut8();
		var board = Add<result>();
		(board.r1, board.points, board.names, board.carnmb, board.lapno) = (rank, Many<GUIText>(8, "p"), Many<GUIText>(8, "n"), Many<GUIText>(8, "c"), Many<GUIText>(8, "l"));
		(board.totalap, board.totaltime, board.nametemp) = (Add<GUIText>(), Add<GUIText>(), new string[8]);
		Pass(0, gate1, gate2, gate3, count);
		Pass(6, count, count);
		Frames(10, 0.5f);
		Assert.Equal(new[] { "L. Gabriel", "Ana", "S. Blaine" }, board.names.Take(3).Select(t => t.text));
		Assert.Equal(new[] { "44", "6", "13" }, board.carnmb.Take(3).Select(t => t.text));
		Assert.Equal(new[] { "0", "1", "0" }, board.lapno.Take(3).Select(t => t.text));
		Assert.Equal(new[] { "2", "1", "0" }, board.points.Take(3).Select(t => t.text));
		Assert.Equal("1", board.totalap.text);
		Assert.Null(board.totaltime.text);
		Frames(2, 0.5f);
		Frames(250, 0.5f);
		Assert.Equal("02:05", board.totaltime.text);
	}

	/// <summary>
	/// The counts are set directly, with no gates. AI10, with 4 passes, heads the board above the
	/// player's 2, and the last row is shown too. After 6.5s the time reads 00:00.
	/// </summary>
	[Fact]
	public void TheElevenCarBoardShowsAllElevenRows()
	{
		PlayerPrefs.SetString("Saved Name", "Ana");
		var rank2 = Add<rank2>();
		var board = Add<result2>();
		(board.r1, board.points, board.names, board.carnmb, board.lapno) = (rank2, Many<GUIText>(11, "p"), Many<GUIText>(11, "n"), Many<GUIText>(11, "c"), Many<GUIText>(11, "l"));
		(board.totallaps, board.time, board.nametemp) = (Add<GUIText>(), Add<GUIText>(), new string[11]);
		rank2.cars[10] = 4;
		rank2.cars[0] = 2;
		rank2.laps[10] = 1;
		Frames(13, 0.5f);
		Assert.Equal(new[] { "Mycin", "Ana", "S. Blaine" }, board.names.Take(3).Select(t => t.text));
		Assert.Equal(new[] { "9", "6", "13" }, board.carnmb.Take(3).Select(t => t.text));
		Assert.Equal(new[] { "1", "0", "0" }, board.lapno.Take(3).Select(t => t.text));
		Assert.Equal("D. Breaker", board.names[10].text);
		Assert.Equal("0", board.totallaps.text);
		Assert.Equal("00:00", board.time.text);
	}
}
