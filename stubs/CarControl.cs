// Stand-in for the vehicle-physics asset's car controller: only the inputs that CarFollowWayPoints
// sets, and a plain drive from them each frame, through the car's rigidbody.
using UnityEngine;

public class CarControl : MonoBehaviour {
	public float steerInput;
	public float motorInput;
	public float brakeInput;
	public float handbrakeInput;
	public int gearInput = 1;

	public float topSpeed = 20;
	public float steerSpeed = 60;

	void Update () {
		// Full steer turns steerSpeed degrees a second about the car's up axis.
		transform.rotation = transform.rotation * Quaternion.Euler (0, steerInput * steerSpeed * Time.deltaTime, 0);
		float brake = Mathf.Clamp01 (brakeInput + handbrakeInput);
		rigidbody.velocity = transform.forward * (motorInput * gearInput * topSpeed * (1 - brake));
	}
}
