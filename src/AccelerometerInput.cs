using UnityEngine;

[AddComponentMenu("Control Script/Accelerometer Input")]
public class AccelerometerInput : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Shows the raw tilt reading for each axis on its own row, redrawn every GUI pass.
	/// </summary>
	void OnGUI ()
	{
		GUI.Label (new Rect (10, 10, 100, 20), Input.acceleration.x.ToString ());
		GUI.Label (new Rect (10, 40, 100, 20), Input.acceleration.y.ToString ());
		GUI.Label (new Rect (10, 80, 100, 20), Input.acceleration.z.ToString ());
	
	}
}
