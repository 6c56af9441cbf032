// Stand-in for the engine's object model (Object, GameObject, Component, Transform): only what the
// scripts and the other stand-ins call. A GameObject with isPrefab set stays out of the scene, for
// Instantiate to copy in.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool dead { get { return destroyed; } }

		public static Object Instantiate (Object original)
		{
			return Copy ((GameObject)original, null);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Copy ((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent)
		{
			// The copy keeps the original's name, whereas Unity adds a (Clone) suffix to it. A
			// Find by the prefab's name can therefore return the copy.
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components) {
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				MonoBehaviour script = clone as MonoBehaviour;
				if (script != null)
					script.ResetHost ();
				copy.components.Add (clone);
			}
			foreach (Transform child in original.transform)
				Copy (child.gameObject, copy.transform);
			return copy;
		}

		public static void Destroy (Object obj)
		{
			// Only a GameObject can be queued here: passing a component fails this cast. Unity's
			// Destroy also removes a single component.
			GameObject.doomed.Add ((GameObject)obj);
		}

		public static Object[] FindObjectsOfType (System.Type type)
		{
			List<Object> found = new List<Object> ();
			foreach (GameObject g in GameObject.Live ())
				found.AddRange (g.components.FindAll (c => type.IsInstanceOfType (c)));
			Object[] result = (Object[])System.Array.CreateInstance (type, found.Count);
			found.CopyTo (result);
			return result;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.dead, bNull = (object)b == null || b.dead;
			return aNull || bNull ? aNull == bNull : (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();

		public string tag = "Untagged";
		public bool isPrefab;
		public bool activeSelf { get; internal set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			all.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool inScene {
			get { return !destroyed && !isPrefab && (transform.parent == null || transform.parent.gameObject.inScene); }
		}

		internal static List<GameObject> Live ()
		{
			return all.FindAll (g => g.inScene && g.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public void SetActive (bool value)
		{
			// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
			// scripts.
			activeSelf = value;
		}

		public void SetActiveRecursively (bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform)
				child.gameObject.SetActiveRecursively (state);
		}

		public static GameObject Find (string name)
		{
			return Live ().Find (g => g.name == name);
		}

		/// <summary>
		/// Any tag string is compared. Unity throws for a tag not defined in its tag manager.
		/// </summary>
		public static GameObject FindWithTag (string tag)
		{
			return Live ().Find (g => g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool dead { get { return gameObject.destroyed; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Like the engine's, a new parent keeps the object where it stands in the world.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.rotation * localPosition + parent.position; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.Find (c => c.name == name);
		}

		public Vector3 InverseTransformPoint (Vector3 point)
		{
			return Quaternion.Inverse (rotation) * (point - position);
		}

		public void LookAt (Transform target)
		{
			Vector3 d = (target.position - position).normalized;
			rotation = Quaternion.Euler (-Mathf.Asin (d.y) * Mathf.Rad2Deg, Mathf.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0);
		}

		public void Translate (Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}
}
