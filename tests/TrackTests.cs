/*
 * Drives small scenes through fixed time steps and checks the racing components: AI cars following
 * a waypoint loop, respawn after stalling, the player's waypoint tracking and R reset, lap and
 * speed monitoring, the leaderboard, and how waypoint lists are built from child names. Each test
 * builds its scene with the base helpers, advances it with Engine.Step or Engine.Run, then asserts
 * on component fields or transforms.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TrackTests : SceneTest
{
	/// <summary>
	/// Builds an AI car on the given track, with CarControl for its inputs and CarFollowWayPoints
	/// wired to the car's "front" and "back" children.
	/// </summary>
	static CarFollowWayPoints AiCar(Transform track, float x, float z)
	{
		GameObject car = Car("Car_AI", x, z);
		car.AddComponent<CarControl>();
		CarFollowWayPoints ai = car.AddComponent<CarFollowWayPoints>();
		ai.waypoints = track;
		ai.frontPoint = car.transform.FindChild("front");
		ai.backPoint = car.transform.FindChild("back");
		return ai;
	}

	[Fact]
	public void AiCarDrivesToEachWaypointInTurnAndWraps()
	{
		CarFollowWayPoints ai = AiCar(Track(0, 0, 0, 40, 40, 40, 40, 0), 0, 0);
		CarControl control = ai.GetComponent<CarControl>();
		// Waypoint 0 is the starting target, so the list opens with it; the loop ends once six
		// targets are recorded, or after 5000 steps so it can never hang.
		List<int> seen = new List<int> { 0 };
		for (int i = 0; i < 5000 && seen.Count < 6; i++) {
			int target = ai.currentWaypoint;
			Engine.Step(0.02f);
			if (ai.currentWaypoint != target)
				seen.Add(ai.currentWaypoint);
			else // motor from the waypoint just left, full on the first leg
				Assert.Equal(target > 0 ? 0.5f + 0.1f * (target - 1) : 1, control.motorInput);
		}
		// Reaching waypoint 3 wraps the target back to 0.
		Assert.Equal(new[] { 0, 1, 2, 3, 0, 1 }, seen);
	}

	[Fact]
	public void AiCarSteersByTheTargetsSidewaysDistance()
	{
		CarFollowWayPoints ai = AiCar(Track(0, 0, 5, 20, -30, 40), 0, 0);
		Engine.Run(0.04f);
		Assert.Equal(0.5f, ai.GetComponent<CarControl>().steerInput);
		// Setting the target directly lets the next step steer toward the third point, on the
		// other side, and the test expects full lock the other way.
		ai.currentWaypoint = 2;
		Engine.Step(0.02f);
		Assert.Equal(-1, ai.GetComponent<CarControl>().steerInput);
	}

	[Fact]
	public void StoppedAiCarRespawnsAbovePreviousWaypointAtFullThrottle()
	{
		Transform track = Track(0, 0, 0, 40, 40, 40);
		// A zero speed on the first waypoint leaves the car stalled, so the respawn component gets
		// to act.
		track.GetChild(0).GetComponent<WayPointsValue>().speed = 0;
		track.GetChild(1).rotation = Quaternion.Euler(0, 90, 0);
		CarFollowWayPoints ai = AiCar(track, 0, 0);
		ai.gameObject.AddComponent<CarRespawnAfterFall>();
		Engine.Run(0.9f);
		Assert.Equal(0, ai.transform.position.y);
		// Steps in small increments so Time.time records the exact step on which the car moved.
		for (int i = 0; i < 10 && ai.transform.position.y == 0; i++)
			Engine.Step(0.02f);
		Assert.Equal(1.02f, Time.time, 3);
		Assert.Equal(new Vector3(0, 2, 0), ai.transform.position);
		Assert.Equal(90, ai.transform.rotation.eulerAngles.y, 3);
		Engine.Step(0.02f);
		Assert.Equal(1, ai.GetComponent<CarControl>().motorInput);
		Engine.Run(3);
		Assert.True(ai.followSpeedWaypoint);
	}

	[Fact]
	public void PlayerTakesEachWaypointEnteredAndRPutsItBack()
	{
		Transform track = Track(0, 0, 0, 20, 0, 40);
		track.GetChild(1).rotation = Quaternion.Euler(0, 90, 0);
		GameObject car = Car("Player", 0, 0);
		PlayerWaypoint player = car.AddComponent<PlayerWaypoint>();
		player.waypoints = track;
		// At 10 per second the car covers the 20 units to waypoint 1 within the two seconds run.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Engine.Run(2);
		Assert.Equal(1, player.currentWaypoint);
		car.GetComponent<Rigidbody>().velocity = Vector3.zero;
		Input.keysDown.Add("r");
		Engine.Step(0.02f);
		// R puts the car two units above waypoint 1 with its rotation.
		Assert.Equal(new Vector3(0, 2, 20), car.transform.position);
		Assert.Equal(90, car.transform.rotation.eulerAngles.y, 3);
	}

	[Fact]
	public void MonitorGivesKmhAndDistanceAndCountsLapsOnLeavingStartFinish()
	{
		Transform track = Track(0, 0, 0, 20, 0, 40);
		// A start/finish box of size 6 at the origin; the car starts 10 behind it.
		Box<StartFinish>(Make("StartFinish", 0, 0), 6);
		GameObject car = Car("Player", 0, -10);
		car.AddComponent<PlayerWaypoint>().waypoints = track;
		CarMonitor monitor = car.AddComponent<CarMonitor>();
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		Engine.Run(1);
		// 10 m/s times 3.6 is 36 km/h.
		Assert.Equal(36, monitor.speed, 3);
		Assert.Equal(0, monitor.lap);
		Engine.Run(1);
		// The lap counts only once the car has passed through the box and left it, not on
		// entering.
		Assert.Equal(1, monitor.lap);
		Assert.Equal(9.8f, monitor.far, 3);
		// Teleporting behind the box again makes the car cross it a second time.
		car.transform.position = new Vector3(0, 0, -8);
		Engine.Run(1.5f);
		Assert.Equal(2, monitor.lap);
		Assert.InRange(monitor.far, 11.5f, 12);
	}

	[Fact]
	public void LeaderboardShowsCarsFurthestFirstAndTheMph()
	{
		Transform track = Track(0, 0, 0, 20, 0, 40);
		CarMonitor[] cars = new CarMonitor[2];
		float[] speeds = { 10.2f, 15 };
		for (int i = 0; i < 2; i++) {
			// Car 0 starts at z 5 and car 1 at z 0; the x offset of i keeps them apart.
			GameObject car = Car("Player", i, 5 - 5 * i);
			car.AddComponent<PlayerWaypoint>().waypoints = track;
			cars[i] = car.AddComponent<CarMonitor>();
			cars[i].name = "car " + i;
			car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speeds[i]);
		}
		GameObject row = new GameObject("row");
		// A prefab row, which the GUI presumably copies once for each car.
		row.isPrefab = true;
		row.AddComponent<TextMesh>();
		GUIScript gui = new GameObject("HUD").AddComponent<GUIScript>();
		gui.carMonitor = cars[0];
		gui.leaderboard = new GameObject("Leaderboard");
		gui.leadertext = row;
		gui.mph = gui.gameObject.AddComponent<TextMesh>();
		Engine.Run(0.2f);
		Assert.Equal(new[] { "car 0", "car 1" }, Rows(gui));
		// Car 0's 10.2 m/s times 3.6 is 36.72, shown rounded as "37".
		Assert.Equal("37", gui.mph.text);
		Engine.Run(2);
		// After 2.2 s car 0 is near z 27.4 and car 1 near z 33, so the order flips.
		Assert.Equal(new[] { "car 1", "car 0" }, Rows(gui));
	}

	static string[] Rows(GUIScript gui)
	{
		Transform board = gui.leaderboard.transform;
		List<string> rows = new List<string>();
		// Children are read in order, so the array follows the board's row order.
		foreach (Transform row in board)
			rows.Add(row.GetComponent<TextMesh>().text);
		return rows.ToArray();
	}

	[Fact]
	public void WaypointListTakesWpNumbersInOrderUpToAGapReversed()
	{
		GameObject holder = Make("Track", 0, 0);
		foreach (string name in new[] { "WP_2", "WP_1", "X", "WP_4" })
			Make(name, 0, 0, holder.transform);
		WayPoints list = holder.AddComponent<WayPoints>();
		list.reverseWaypoint = true;
		Engine.Step(0.02f);
		// WP_1 and WP_2 are taken, WP_4 is skipped because WP_3 is missing, and reverseWaypoint
		// flips the order.
		Assert.Equal(new[] { "WP_2", "WP_1" }, list.waypoints.ConvertAll(t => t.name));
	}
}
