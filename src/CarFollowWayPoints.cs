/*
 * Drives a CarControl along the ordered children of the waypoints transform. Start caches each
 * child's position and WayPointsValue speed. Each Update steers toward the current waypoint, takes
 * throttle from the waypoint just left, and advances the index once the car is past it, wrapping
 * to zero after the last. afterExitWaypoint does the same advance, but only when given the current
 * index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("ScriptCar/Control Intellegence Car")]
public class CarFollowWayPoints : MonoBehaviour {

	public Transform waypoints;
	public Transform frontPoint;
	public Transform backPoint;
	public int currentWaypoint;
	public bool followSpeedWaypoint = true;

	public IList<Vector3> transforms = new List<Vector3>();
	protected IList<float> speed = new List<float>();

	protected CarControl m_carcontrol;
	
	void Awake()
	{
		m_carcontrol = GetComponent<CarControl>();
	}

	void Start(){
		for (int i = 0; i < waypoints.childCount; i++) {
			transforms.Add(waypoints.GetChild(i).transform.position);
			speed.Add(waypoints.GetChild(i).GetComponent<WayPointsValue>().speed);
		}
	}

	void Update () {
		// Local x gives the side to steer to. An x of 5 steers 0.5, and an x of 25 is clamped to
		// 1. An x of exactly 0 leaves steerInput unchanged.
		Vector3 relativeVector = transform.InverseTransformPoint(transforms[currentWaypoint]);

		if (relativeVector.x > 0) {
			m_carcontrol.steerInput = Mathf.Clamp (relativeVector.x / 10, -1, 1);
		} else if (relativeVector.x < 0) {
			m_carcontrol.steerInput = Mathf.Clamp (relativeVector.x / 10, -1, 1);
		}

		if (currentWaypoint > 0 && followSpeedWaypoint) {
			m_carcontrol.motorInput = speed[currentWaypoint-1];
		}
		else {
			m_carcontrol.motorInput = 1;
		}

		m_carcontrol.brakeInput = 0;
		m_carcontrol.handbrakeInput = 0;
		m_carcontrol.gearInput = 1;

		// If the front point is farther than the back point, the waypoint is behind. The index
		// then advances only when the front point is nearer the next waypoint than the current
		// waypoint is.
		if((frontPoint.position-transforms[currentWaypoint]).magnitude > (backPoint.position-transforms[currentWaypoint]).magnitude)
			if(currentWaypoint < transforms.Count-1){
				if((frontPoint.position-transforms[currentWaypoint+1]).magnitude < (transforms[currentWaypoint]-transforms[currentWaypoint+1]).magnitude){
					currentWaypoint++;
				}
			}
			else
				currentWaypoint = 0;
	}

	public void afterExitWaypoint(int indek){
		if(indek == currentWaypoint){
			if(currentWaypoint < transforms.Count-1){
				currentWaypoint++;
			}
			else
				currentWaypoint = 0;
		}
	}

}
