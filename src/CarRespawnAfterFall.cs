/*
 * When a car has almost no forward speed, it is moved back onto its waypoint path after
 * secondsToRespawn. Waypoint speeds are turned back on three seconds later.
 */
using UnityEngine;

public class CarRespawnAfterFall : MonoBehaviour {
	
	
	public float secondsToRespawn = 1;
	
	void Start(){
		
		
		
	}
	
	void Update()
	{
		// IsInvoking keeps only one respawn pending while the car stays stopped.
		if (diam() && !IsInvoking("respawn")) {
			Invoke("respawn",secondsToRespawn);
			
		}
	}
	
	private bool diam(){
		if(Mathf.Abs(Vector3.Dot(rigidbody.velocity, transform.forward))<=0.01f){
			return true;
		}
		return false;
	}
	
	private void respawn(){
		
		// Rechecked so a car that moved during the delay is left where it is.
		if (diam()) {
			CarFollowWayPoints cfwp = GetComponent<CarFollowWayPoints>();
			int idx = cfwp.currentWaypoint;
			if(idx>0)idx--;
			// Position comes from the previous waypoint, lifted 2 units, while rotation comes from
			// the current one.
			Vector3 position = cfwp.transforms[idx];
			position.y += 2;
			
			transform.position = position; // Point your respawn position
			transform.rotation = cfwp.waypoints.GetChild(cfwp.currentWaypoint).transform.rotation; 
			
			cfwp.followSpeedWaypoint = false;
			Invoke("speedFollowWaypoint",3f);

		}
		
		
	}

	void speedFollowWaypoint(){
		CarFollowWayPoints cfwp = GetComponent<CarFollowWayPoints>();
		cfwp.followSpeedWaypoint = true;
	}
}
