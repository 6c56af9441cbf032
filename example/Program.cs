// The start: builds the race scene in code, as the engine would load it from a scene file, runs it
// through the engine stand-in for the game seconds given (30 by default), and prints once a game
// second what the screen would show.
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	static GameObject Make(string name, float x, float z, Transform parent, float box)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, 0, z);
		if (box > 0)
			g.AddComponent<Collider>().size = new Vector3(box, box, box);
		return g;
	}

	static CarMonitor Car(string name, string tag, float x, float z, float topSpeed)
	{
		GameObject car = Make(name, x, z, null, 0);
		car.tag = tag;
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>().size = new Vector3(2, 1, 4);
		car.AddComponent<CarControl>().topSpeed = topSpeed;
		Make("front", x, z + 2, car.transform, 0);
		Make("back", x, z - 2, car.transform, 0);
		CarMonitor monitor = car.AddComponent<CarMonitor>();
		monitor.name = name;
		return monitor;
	}

	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.isPrefab = true;
		return prefab;
	}

	public static void Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0]) : 30;
		Random.seed = 1;
		// A closed track: eight waypoints on a circle of radius 40, the first at the start facing +z.
		Transform track = Make("Track", 0, 0, null, 0).transform;
		for (int i = 0; i < 8; i++) {
			GameObject wp = Make("WP_" + (i + 1), 40 - 40 * Mathf.Cos(i * Mathf.PI / 4), 40 * Mathf.Sin(i * Mathf.PI / 4), track, 8);
			wp.transform.rotation = Quaternion.Euler(0, i * 45, 0);
			wp.AddComponent<WayPointsValue>().speed = i % 2 == 0 ? 1 : 0.8f;
		}
		// The start/finish line lies across the grid, which a car leaves before it reaches WP_1.
		GameObject line = Make("StartFinish", 3, -14, null, 0);
		line.AddComponent<Collider>().size = new Vector3(20, 4, 4);
		line.AddComponent<StartFinish>();
		GameObject terrain = Make("Terrain", 40, 0, null, 0);
		terrain.transform.position = new Vector3(40, -5, 0);
		terrain.AddComponent<Collider>().size = new Vector3(1000, 8, 1000);

		List<CarMonitor> cars = new List<CarMonitor>();
		for (int i = 1; i <= 2; i++) {
			cars.Add(Car("AI " + i, "Car_AI", 8 * i - 9, -14, 20 - 2 * i));
			CarFollowWayPoints ai = cars[i - 1].gameObject.AddComponent<CarFollowWayPoints>();
			ai.waypoints = track;
			ai.frontPoint = ai.transform.FindChild("front");
			ai.backPoint = ai.transform.FindChild("back");
			ai.gameObject.AddComponent<CarRespawnAfterFall>();
		}
		CarMonitor player = Car("Player", "Player", 3, -18, 20);
		cars.Add(player);
		PlayerWaypoint playerWaypoint = player.gameObject.AddComponent<PlayerWaypoint>();
		playerWaypoint.waypoints = track;
		CarHantu ghosts = player.gameObject.AddComponent<CarHantu>();
		GameObject roof = Make("Roof", 3, -18, player.transform, 1);
		roof.transform.localPosition = new Vector3(0, 1, 0);
		roof.AddComponent<kebalikDetect>();

		// A ghost spawner on the track at WP_3, and an opponent beside it near WP_6.
		GameObject hantu = Prefab("Hantu");
		hantu.AddComponent<Collider>();
		hantu.AddComponent<hantuScript>();
		GameObject spawner = Make("Spawner", 40, 40, null, 8);
		spawner.AddComponent<Renderer>();
		SpawnerScript spawnerScript = spawner.AddComponent<SpawnerScript>();
		spawnerScript.objects = new[] { hantu };
		spawnerScript.posibles = new[] { 1 };
		spawnerScript.posible = 100;
		GameObject opponent = Make("Opponent", 77, -37, null, 2);
		opponent.AddComponent<PlayerScript>().explosion = Prefab("Explosion");
		Make("Zone", 77, -37, opponent.transform, 30).AddComponent<charakAttackDetect>();

		GUIScript hud = Make("HUD", 0, 0, null, 0).AddComponent<GUIScript>();
		hud.carMonitor = player;
		hud.mph = hud.gameObject.AddComponent<TextMesh>();
		hud.leaderboard = Make("Leaderboard", 0, 0, null, 0);
		hud.leadertext = Prefab("Row");
		hud.leadertext.AddComponent<TextMesh>();
		TextMesh score = Make("GUI", 0, 0, null, 0).AddComponent<TextMesh>();
		score.text = GameWorld.score.ToString();
		score.gameObject.AddComponent<GUIGameScript>();

		CarControl drive = player.GetComponent<CarControl>();
		for (int second = 1; second <= seconds; second++) {
			for (int frame = 0; frame < 50; frame++) {
				// The user holds the throttle and steers toward the next waypoint.
				Vector3 next = track.GetChild((playerWaypoint.currentWaypoint + 1) % track.childCount).position;
				drive.motorInput = 1;
				drive.steerInput = Mathf.Clamp(player.transform.InverseTransformPoint(next).x / 10, -1, 1);
				Engine.Step(0.02f);
			}
			List<string> rows = new List<string>(), laps = new List<string>();
			foreach (Transform row in hud.leaderboard.transform)
				rows.Add(row.GetComponent<TextMesh>().text);
			foreach (CarMonitor car in cars)
				laps.Add(car.name + " " + car.lap);
			System.Console.WriteLine("{0,3}s  speed {1,3}  leaderboard {2}  score {3}  laps {4}  ghosts with player {5}, opponent {6}",
				second, hud.mph.text, string.Join(" > ", rows), score.text, string.Join(", ", laps),
				ghosts.hantu.FindAll(g => g != null).Count, opponent != null ? "there" : "gone");
		}
	}
}
