using UnityEngine;

public class TerrainEnter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Fires only if this object has a trigger collider.
	/// </summary>
	void OnTriggerExit(Collider collide)
	{
		if(collide.gameObject.tag == "Player")
		{
		}
	}
}
