// Stand-in for the engine's built-in components and services: only what the scripts call. Nothing
// draws here: GUI.Label prints its text, and Input holds what a user's keys and device would give,
// set by whoever plays the user.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	// A box along the world axes, centred on its object, whose size the scene sets.
	public class Collider : Component
	{
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (Collider other)
		{
			Vector3 d = transform.position - other.transform.position, reach = (size + other.size) / 2;
			return Mathf.Abs (d.x) < reach.x && Mathf.Abs (d.y) < reach.y && Mathf.Abs (d.z) < reach.z;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity += force * Time.deltaTime;
		}
	}

	public class Renderer : Component
	{
		public bool isVisible { get { return false; } }
	}

	public class Light : Component
	{
		public float intensity = 1;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static List<string> keysDown = new List<string> ();
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetKeyDown (string name)
		{
			return keysDown.Contains (name);
		}

		public static float GetAxis (string axisName)
		{
			float value;
			axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public static class GUI
	{
		public static void Label (Rect position, string text)
		{
			System.Console.WriteLine (text);
		}
	}

	public static class Application
	{
		// The level last asked for, as no scene is loaded here; -1 until one is.
		public static int loadedLevel = -1;

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
		}
	}
}
