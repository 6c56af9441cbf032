using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void TrafficLightsRunTheirStatesInALoop()
	{
		GameObject[] states = { new GameObject("A"), new GameObject("B"), new GameObject("C") };
		TrafficLight light = new GameObject("Light").AddComponent<TrafficLight>();
		light.OnSequence = new[] { new LightState { StateObject = states[0] }, new LightState { StateObject = states[1] } };
		light.OffSequence = new[] { new LightState { StateObject = states[2] } };
		TrafficLight[] none = new TrafficLight[0], one = { light };
		new GameObject("Control").AddComponent<TrafficControl>().sequence = new[] {
			new ControlState { TurnOn = one, TurnOff = none, delay = 5 },
			new ControlState { TurnOn = none, TurnOff = one, delay = 5 } };
		string lit = "";
		// Runs add up, so the states are read at 0.5, 1.5, 4.5, 6.5 and 10.5 s. With both control
		// delays at 5, the read at 6.5 is expected in the off state and the one at 10.5 back in
		// the on state.
		foreach (float t in new[] { 0.5f, 1, 3, 2, 4 }) {
			Engine.Run(t);
			foreach (GameObject s in states)
				lit += s.activeSelf ? s.name : "";
			lit += " ";
		}
		Assert.Equal("A B B C A ", lit);
	}

	[Fact]
	public void TutorialSpaceTurnsPagesThenLoadsLevel1()
	{
		GameObject[] pages = { new GameObject("1"), new GameObject("2") };
		new GameObject("Tutorial").AddComponent<TutorialScript>().tuts = pages;
		// Input.keysDown is cleared at the end of every Step, so this press lasts only the first
		// of the five frames that Run(0.1f) makes.
		Input.keysDown.Add("space");
		Engine.Run(0.1f);
		Assert.False(pages[0].activeSelf);
		Assert.Equal(-1, Application.loadedLevel);
		// A second press, which lasts for this one frame.
		Input.keysDown.Add("space");
		Engine.Step(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LoadingScreenLoadsLevel1After2s()
	{
		new GameObject("Loading").AddComponent<loadingScreen>();
		// 95 frames reach 1.9 s, then 10 more reach 2.1 s, on either side of the expected 2 s
		// wait.
		Engine.Run(1.9f);
		Assert.Equal(-1, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ScoreScreenShowsTheScoreThenLoadsLevel0After10s()
	{
		GameWorld.score = 50;
		backToStart screen = new GameObject("Score").AddComponent<backToStart>();
		screen.score = screen.gameObject.AddComponent<TextMesh>();
		// The level load is expected between 9.9 and 10.1 s, with the score already shown before
		// it.
		Engine.Run(9.9f);
		Assert.Equal("50", screen.score.text);
		Assert.Equal(-1, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AccelerometerShowsEachAxis()
	{
		new GameObject("Tilt").AddComponent<AccelerometerInput>();
		Input.acceleration = new Vector3(0.5f, -1, 0.25f);
		StringWriter screen = new StringWriter();
		TextWriter console = System.Console.Out;
		// GUI.Label in the stub writes each label to the console, so the console output is
		// captured. Run(0.04f) is two frames, and the six expected lines are the three axes once
		// per frame.
		System.Console.SetOut(screen);
		Engine.Run(0.04f);
		System.Console.SetOut(console);
		// Carriage returns are dropped so the comparison holds with either line ending.
		Assert.Equal("0.5\n-1\n0.25\n0.5\n-1\n0.25\n", screen.ToString().Replace("\r", ""));
	}

	[Fact]
	public void WheelPushesAlongFriendsForwardAndTurnsIt()
	{
		GameObject friend = new GameObject("Car");
		friend.transform.rotation = Quaternion.Euler(0, 90, 0);
		WheelMove wheel = new GameObject("Wheel").AddComponent<WheelMove>();
		wheel.gameObject.AddComponent<Rigidbody>();
		wheel.friend = friend.transform;
		// Input.GetAxis in the stub returns the value set here, and 0 for an axis never set.
		Input.axes["Horizontal"] = -1;
		// Ten frames of 0.02 s. The friend's heading is expected to go from 90 to 80 degrees, and
		// the wheel to move mostly along +x, the friend's forward at that heading, with a small +z
		// part.
		Engine.Run(0.2f);
		Assert.Equal(80, friend.transform.rotation.eulerAngles.y, 3);
		Vector3 v = wheel.rigidbody.velocity;
		Assert.InRange(v.x, 0.19f, 0.2f);
		Assert.InRange(v.z, 0.01f, 0.03f);
	}

	[Fact]
	public void FireflyDriftsAmongTargetsNearItsStart()
	{
		GameObject fly = new GameObject("Firefly");
		fly.AddComponent<firefliesScript>().distance = 2;
		List<Vector3> path = new List<Vector3>();
		for (int i = 0; i < 500; i++) {
			Engine.Step(0.02f);
			Vector3 p = fly.transform.localPosition;
			// Every frame the local position must stay inside the cube from 0 to distance, here 2,
			// on each axis.
			Assert.True(p.x >= 0 && p.x <= 2 && p.y >= 0 && p.y <= 2 && p.z >= 0 && p.z <= 2);
			if (i % 100 == 99)
				path.Add(p);
		}
		// Samples are taken at every 100th frame. The stub Vector3 has no Equals of its own, so
		// the set uses the default struct equality, and five entries mean all five samples differ.
		Assert.Equal(5, new HashSet<Vector3>(path).Count);
	}

	[Fact]
	public void UnstableLightFlickersFromHalfTo3()
	{
		Light light = new GameObject("Lamp").AddComponent<Light>();
		light.gameObject.AddComponent<unstable>();
		HashSet<float> seen = new HashSet<float>();
		for (int i = 0; i < 20; i++) {
			Engine.Step(0.02f);
			Assert.InRange(light.intensity, 0.5f, 3);
			seen.Add(light.intensity);
		}
		// Over 20 frames each intensity must stay within 0.5 to 3, with more than 10 distinct
		// values among them.
		Assert.True(seen.Count > 10);
	}
}
