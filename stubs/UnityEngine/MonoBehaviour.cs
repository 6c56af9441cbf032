// Stand-in for the engine's script base and host loop: Engine.Step advances the scene by one frame
// and calls the scripts' messages by name, as the engine does (Awake, Start, Update, Invoke,
// coroutines, rigidbody motion, OnTriggerEnter/Exit, OnGUI, then destroys).
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		internal List<KeyValuePair<string, double>> invokes;
		internal List<Routine> routines;

		internal class Routine
		{
			internal IEnumerator body;
			internal double at;
			internal int frame;
		}

		public MonoBehaviour ()
		{
			ResetHost ();
		}

		internal void ResetHost ()
		{
			awoken = started = false;
			invokes = new List<KeyValuePair<string, double>> ();
			routines = new List<Routine> ();
		}

		public void Invoke (string methodName, float time)
		{
			invokes.Add (new KeyValuePair<string, double> (methodName, Engine.now + time));
		}

		public bool IsInvoking (string methodName)
		{
			return invokes.Exists (i => i.Key == methodName);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			// Any yield waits at least for the next frame.
			routines.Add (new Routine { body = routine, at = Engine.now + (wait != null ? wait.seconds : 0), frame = Engine.frame });
		}

		internal void RunDue ()
		{
			foreach (KeyValuePair<string, double> i in invokes.ToArray ())
				if (i.Value <= Engine.now + 1e-4 && invokes.Remove (i))
					Call (i.Key);
			foreach (Routine r in routines.ToArray ())
				if (r.frame < Engine.frame && r.at <= Engine.now + 1e-4 && routines.Remove (r))
					StartCoroutine (r.body);
		}

		internal object Call (string message, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Engine
	{
		internal static double now;
		internal static int frame;
		static HashSet<System.Tuple<Collider, Collider>> touching = new HashSet<System.Tuple<Collider, Collider>> ();

		// Empties the scene and the host's state, as loading a new scene would.
		public static void Clear ()
		{
			GameObject.all.Clear ();
			GameObject.doomed.Clear ();
			touching.Clear ();
			now = Time.time = frame = 0;
			Input.acceleration = Vector3.zero;
			Input.keysDown.Clear ();
			Input.axes.Clear ();
			Application.loadedLevel = -1;
		}

		public static void Run (float seconds, float step = 0.02f)
		{
			for (int i = (int)System.Math.Round (seconds / step); i > 0; i--)
				Step (step);
		}

		public static void Step (float deltaTime)
		{
			frame++;
			now += deltaTime;
			Time.time = (float)now;
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour s in Scripts (false))
				if (!s.awoken) {
					s.awoken = true;
					// Awake runs at the first Step after a script is added or copied in. Unity
					// instead calls it during AddComponent or Instantiate.
					s.Call ("Awake");
				}
			foreach (MonoBehaviour s in Scripts (false))
				if (!s.started) {
					s.started = true;
					IEnumerator routine = s.Call ("Start") as IEnumerator;
					if (routine != null)
						s.StartCoroutine (routine);
				}
			Send ("Update");
			foreach (MonoBehaviour s in Scripts (true))
				s.RunDue ();
			// Each rigidbody moves by its velocity once a frame, after Update, with no gravity,
			// mass or collision response. Unity's physics steps at a fixed rate before Update and
			// applies gravity by default.
			foreach (GameObject g in GameObject.Live ()) {
				Rigidbody body = g.GetComponent<Rigidbody> ();
				if (body != null)
					g.transform.position += body.velocity * deltaTime;
			}
			Triggers ();
			Send ("OnGUI");
			foreach (GameObject g in GameObject.doomed) {
				g.transform.parent = null;
				Doom (g);
			}
			GameObject.doomed.Clear ();
			Input.keysDown.Clear ();
		}

		static List<MonoBehaviour> Scripts (bool startedOnly)
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject g in GameObject.Live ())
				foreach (Component c in g.components)
					if (c is MonoBehaviour && (!startedOnly || ((MonoBehaviour)c).started))
						scripts.Add ((MonoBehaviour)c);
			return scripts;
		}

		static void Send (string message)
		{
			foreach (MonoBehaviour s in Scripts (true))
				s.Call (message);
		}

		static void Send (GameObject g, string message, Collider other)
		{
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call (message, other);
		}

		static void Triggers ()
		{
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject g in GameObject.Live ())
				colliders.AddRange (g.components.FindAll (c => c is Collider).ConvertAll (c => (Collider)c));
			HashSet<System.Tuple<Collider, Collider>> was = touching;
			touching = new HashSet<System.Tuple<Collider, Collider>> ();
			// Any two overlapping boxes count as touching, whether or not either is a trigger or
			// has a rigidbody. Unity sends trigger messages only where a trigger collider meets
			// another collider and one of them has a rigidbody.
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders [i].Overlaps (colliders [j]))
						touching.Add (System.Tuple.Create (colliders [i], colliders [j]));
			foreach (System.Tuple<Collider, Collider> p in touching)
				if (!was.Contains (p)) {
					Send (p.Item1.gameObject, "OnTriggerEnter", p.Item2);
					Send (p.Item2.gameObject, "OnTriggerEnter", p.Item1);
				}
			foreach (System.Tuple<Collider, Collider> p in was)
				if (!touching.Contains (p) && colliders.Contains (p.Item1) && colliders.Contains (p.Item2)) {
					Send (p.Item1.gameObject, "OnTriggerExit", p.Item2);
					Send (p.Item2.gameObject, "OnTriggerExit", p.Item1);
				}
		}

		static void Doom (GameObject g)
		{
			g.destroyed = true;
			GameObject.all.Remove (g);
			foreach (Transform child in g.transform)
				Doom (child.gameObject);
		}
	}
}
