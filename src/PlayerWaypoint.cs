/*
 * Lets the player jump back to the last waypoint passed. Start caches each child position of
 * waypoints, WayPointsValue triggers report their index through afterExitWaypoint, and pressing R
 * moves the car there.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerWaypoint : MonoBehaviour {
	public Transform waypoints;
	public IList<Vector3> transforms = new List<Vector3>();
	public Transform frontPoint;
	public Transform backPoint;
	
	public int currentWaypoint = 0;

	// Use this for initialization
	void Start () {
			for(int i = 0; i < waypoints.childCount; i++){
				transforms.Add(waypoints.GetChild(i).transform.position);
			}
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("r")){
			Vector3 position = transforms[currentWaypoint];
			position.y+=2;
			transform.position = position;
			// The position comes from the cache made in Start, but the rotation is read live from
			// the child.
			transform.rotation = waypoints.GetChild(currentWaypoint).transform.rotation;
		}
	}
	
	public void afterExitWaypoint(int indek)
	{
		currentWaypoint = indek;
	}
}
