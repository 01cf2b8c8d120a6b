// The host's part for one race of the 8-car level: lays the level out as the scene would, saves the
// race length, drives the cars through the gates and runs frames until the race stops.
using System;
using System.Linq;
using UnityEngine;

Host.Reset();
PlayerPrefs.SetString("Saved Name", "Player");
PlayerPrefs.SetInt("flag0", 3);
PlayerPrefs.Save();

string[] tags = { "car", "AI1", "AI2", "AI3", "AI4", "AI5", "AI6", "AI7" };
Collider[] cars = tags.Select(tag => new GameObject(tag == "car" ? "Car" : tag) { tag = tag }.AddComponent<Collider>()).ToArray();

Rank rank = new GameObject("Rank").AddComponent<Rank>();
var gate1 = new GameObject("Gate 1").AddComponent<checkpoint1>();
var gate2 = new GameObject("Gate 2").AddComponent<checkpoint2>();
var gate3 = new GameObject("Gate 3").AddComponent<checkpoint3>();
(gate1.c2, gate1.c3, gate1.e1) = (gate2, gate3, rank);
var count = new GameObject("Count gate").AddComponent<countpoint>();
count.r1 = rank;

var board = new GameObject("Results").AddComponent<result>();
GUIText[] Texts(string row) => Enumerable.Range(0, 8).Select(i => new GameObject(row + i).AddComponent<GUIText>()).ToArray();
(board.r1, board.points, board.names, board.carnmb, board.lapno) = (rank, Texts("points"), Texts("name"), Texts("car"), Texts("laps"));
(board.totalap, board.totaltime, board.nametemp) = (new GameObject("Total laps").AddComponent<GUIText>(), new GameObject("Total time").AddComponent<GUIText>(), new string[8]);

void Enter(Component gate, int car)
{
	gate.gameObject.SendMessage("OnTriggerEnter", cars[car]);
	Host.Frame(0.25f);
}

Host.Frame(0.25f);
Enter(count, 1); // AI1 starts ahead of the line
for (int lap = 1; Time.timeScale != 0; lap++)
{
	// AI5 to AI7 are slow: they finish a lap only every other round.
	foreach (int car in Enumerable.Range(0, 8).Where(c => c < 5 || lap % 2 == 0))
	{
		Enter(gate1, car);
		Enter(car % 2 == 0 ? gate2 : gate3, car);
		Enter(car % 2 == 0 ? gate3 : gate2, car);
		Enter(count, car);
	}
	for (int i = 0; i < 8; i++)
		Host.Frame(0.25f);
	Console.WriteLine($"Round {lap}: laps " + string.Join(", ", tags.Select((t, i) => $"{t} {rank.laps[i]}")));
	Console.WriteLine($"  player position {rank.ranking}, laps {board.totalap.text}, time {board.totaltime.text}");
	for (int row = 0; row < 8; row++)
		Console.WriteLine($"  {row + 1}. {board.names[row].text,-12} car {board.carnmb[row].text,-3} points {board.points[row].text} laps {board.lapno[row].text}");
}
Console.WriteLine($"Race stopped at {rank.laps[0]} laps (timeScale {Time.timeScale}).");
