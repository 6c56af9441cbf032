using UnityEngine;

/// <summary>
/// Only holds a child reference set in the inspector.
/// </summary>
public class WheelParentUpdate : MonoBehaviour {
	public GameObject child;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
