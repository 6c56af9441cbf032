using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
		GameWorld.score = 10;
		GameWorld.damage = 100;
	}

	protected static GameObject Make(string name, float x, float z, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	protected static T Box<T>(GameObject g, float size) where T : Component, new()
	{
		g.AddComponent<Collider>().size = new Vector3(size, size, size);
		return g.AddComponent<T>();
	}

	// A closed track of waypoints WP_1, WP_2, ... at the given x, z pairs, each with a 6 unit trigger.
	protected static Transform Track(params float[] xz)
	{
		Transform track = Make("Track", 0, 0).transform;
		for (int i = 0; i < xz.Length / 2; i++)
			Box<WayPointsValue>(Make("WP_" + (i + 1), xz[2 * i], xz[2 * i + 1], track), 6).speed = 0.5f + 0.1f * i;
		return track;
	}

	// A car of the given tag at x, z facing +z, with a rigidbody, a 2 x 1 x 4 box and its front and back points.
	protected static GameObject Car(string tag, float x, float z)
	{
		GameObject car = Make(tag, x, z);
		car.tag = tag;
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>().size = new Vector3(2, 1, 4);
		Make("front", x, z + 2, car.transform);
		Make("back", x, z - 2, car.transform);
		return car;
	}
}
