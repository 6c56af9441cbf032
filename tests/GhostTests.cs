using UnityEngine;
using Xunit;

public class GhostTests : SceneTest
{
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.isPrefab = true;
		return prefab;
	}

	[Fact]
	public void SpawnedHantuGoesToThePlayerDrivingThroughAndTheNextWaits5s()
	{
		GameObject hantu = Prefab("Hantu");
		Box<hantuScript>(hantu, 1);
		GameObject spawnerObject = Make("Spawner", 0, 0);
		spawnerObject.AddComponent<Renderer>();
		SpawnerScript spawner = Box<SpawnerScript>(spawnerObject, 4);
		spawner.objects = new[] { Prefab("Other"), hantu };
		spawner.posibles = new[] { 0, 1 };
		spawner.posible = 100;
		GameObject car = Car("Player", 0, -20);
		CarHantu ghosts = car.AddComponent<CarHantu>();
		// The car starts 20 units behind the spawner. At 10 units a second its 4-long box first
		// overlaps the spawner's 4-wide box when the centres are under (4 + 4) / 2 = 4 apart,
		// after about 1.6 s or 80 steps, well inside the 200-step loop.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		// This one step runs Awake and Start, and the test expects the Hantu prefab to be spawned,
		// not Other.
		Engine.Step(0.02f);
		GameObject spawned = spawner.spawned;
		Assert.Equal("Hantu", spawned.name);
		for (int i = 0; i < 200 && spawner.spawned != null; i++)
			Engine.Step(0.02f);
		Assert.Equal(new[] { spawned }, ghosts.hantu);
		Assert.Equal(car.transform, spawned.GetComponent<hantuScript>().target);
		// Engine.Run(4.9f) is 245 frames, through which the spawner is expected to stay empty, and
		// to hold a new object within 3.2 s more.
		Engine.Run(4.9f);
		Assert.Null(spawner.spawned);
		Engine.Run(3.2f);
		Assert.NotNull(spawner.spawned);
	}

	[Fact]
	public void GhostsGoForTheOpponentThePlayerNearsAndScore()
	{
		GameObject car = Car("Player", 0, 0);
		GameObject ghost = new GameObject("Hantu");
		ghost.transform.position = new Vector3(0, 3, 0);
		hantuScript hantu = Box<hantuScript>(ghost, 1);
		car.AddComponent<CarHantu>().addGhost(ghost);
		GameObject opponent = Make("Opponent", 30, 0);
		Box<PlayerScript>(opponent, 2).explosion = Prefab("Explosion");
		// The zone box is 40 wide around x = 30. With the car's 2-wide box the two overlap only
		// while the car is within 21 of x = 30: not at x = 0, but at x = 15.
		Box<charakAttackDetect>(Make("Zone", 30, 0, opponent.transform), 40);
		GameObject gui = new GameObject("GUI");
		gui.AddComponent<TextMesh>();
		gui.AddComponent<GUIGameScript>();
		// Ten frames first, so every script has run Awake and Start before the car moves.
		Engine.Run(0.2f);
		car.transform.position = new Vector3(15, 0, 0);
		Engine.Step(0.02f);
		Assert.Equal(opponent.transform, hantu.attack);
		car.transform.position = Vector3.zero;
		Engine.Step(0.02f);
		Assert.Null(hantu.attack);
		car.transform.position = new Vector3(15, 0, 0);
		Engine.Run(1);
		Assert.Equal(30, GameWorld.score);
		Assert.Equal("30", gui.GetComponent<TextMesh>().text);
		Assert.True(opponent == null && ghost == null);
		// The stub's Instantiate keeps the name and does not copy isPrefab. The copy is therefore
		// in the scene, where Find reaches it, while the prefab is not.
		Assert.NotNull(GameObject.Find("Explosion"));
	}

	[Fact]
	public void RoofOnTerrainCountsOneHitIn3sThenRightsTheCar()
	{
		GameObject car = Car("Player", 0, 0);
		car.AddComponent<CarHantu>();
		GameObject roof = Make("Roof", 0, 0, car.transform);
		roof.transform.localPosition = new Vector3(0, 1, 0);
		Box<kebalikDetect>(roof, 1);
		GameObject terrain = new GameObject("Terrain");
		terrain.transform.position = new Vector3(0, -5, 0);
		terrain.AddComponent<Collider>().size = new Vector3(100, 8, 100);
		Engine.Run(0.1f);
		for (int flip = 0; flip < 2; flip++) {
			// The terrain box spans y -9 to -1. Upright, the roof is at y 1, 6 from the terrain's
			// centre against a reach of (1 + 8) / 2 = 4.5. Rolled 180 degrees about z, its local
			// (0, 1, 0) lands at y -1, 4 from it, so only the flipped roof touches.
			car.transform.rotation = Quaternion.Euler(0, 0, 180);
			Engine.Run(1);
			car.transform.rotation = Quaternion.identity;
			Engine.Step(0.02f);
		}
		// The two flips are expected to cost one hit of 10 from the 100 SceneTest sets.
		Assert.Equal(90, GameWorld.damage);
		Engine.Run(1);
		Assert.Equal(3, car.transform.position.y, 3);
		Assert.Equal(Quaternion.identity, car.transform.rotation);
	}
}
