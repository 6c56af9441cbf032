/*
 * Reports a car's forward speed in km/h and a running distance value, reading the waypoint index
 * from CarFollowWayPoints or, when that component is absent, from PlayerWaypoint.
 */
using UnityEngine;

public class CarMonitor : MonoBehaviour {
	
	public float speed;
	public float far;
	public string name = "no-name";
	public int lap;

	private bool isPlayer;

	private CarFollowWayPoints cwp;
	private PlayerWaypoint pwp;
	private float farBefore = 0;


	void Start () {

		cwp = GetComponent<CarFollowWayPoints>();
		if(!cwp){
			pwp = GetComponent<PlayerWaypoint>();
			isPlayer = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Forward velocity in m/s times 3.6 gives km/h, so 10 m/s shows 36.
		speed = Mathf.Abs(Vector3.Dot(rigidbody.velocity, transform.forward))*3.6f;
		if (isPlayer) {
			far = 
				(transform.position - pwp.waypoints.GetChild (pwp.currentWaypoint).position).magnitude 
					+ pwp.waypoints.GetChild(pwp.currentWaypoint).GetComponent<WayPointsValue>().far 
					+ farBefore;
		}else{
			// AI cars measure from the previous waypoint, and far is left unchanged while the
			// index is 0.
			if(cwp.currentWaypoint>0)
			far = 
				(transform.position - cwp.waypoints.GetChild(cwp.currentWaypoint-1).position).magnitude 
					+ cwp.waypoints.GetChild(cwp.currentWaypoint-1).GetComponent<WayPointsValue>().far 
					+ farBefore;

		}
	}

	public void passLap(){
		if(lap>0){
			// The first call only counts the lap. Later calls carry the current far into
			// farBefore, so the next lap's distance is added on top.
			farBefore = far;
		}
		lap++;

	}
}
