/*
 * Marks one waypoint. Start takes its position among its siblings as index and its path length
 * from the first sibling as far. Its trigger passes index to the AI car or player that enters.
 */
using UnityEngine;

public class WayPointsValue : MonoBehaviour {
	public int index;
	public float far;
	public float speed = 1.0f;
	
	// Use this for initialization
	void Start () {
		index = getIndex();
		// getFar starts from index, so index must be set first.
		far = getFar();
	}
	
	// Update is called once per frame
	void Update () {}
	
	void OnTriggerEnter(Collider obj) {
		if(obj.gameObject.tag == "Car_AI")
		{
            CarFollowWayPoints cfw = obj.gameObject.GetComponent<CarFollowWayPoints>();
			cfw.afterExitWaypoint (index);
		}
        else if (obj.gameObject.tag == "Player")
        {
            PlayerWaypoint pw = obj.gameObject.GetComponent<PlayerWaypoint>();
            pw.afterExitWaypoint(index);
        }
	}
	
	int getIndex()
	{
		int tempindex = 0;
		foreach(Transform wp in transform.parent){
			if(wp == transform)
				return tempindex;
			tempindex+=1;
		}
		return tempindex;
	}
	
	float getFar()
	{
		int indexTemp = index;
		float temp = 0.0f;
		// This sums the straight segments back to child 0: with children at x 0, 3, 7, index 2
		// gives far = 4 + 3 = 7.
		while(indexTemp > 0)
		{
			temp += (transform.parent.GetChild(indexTemp).position-transform.parent.GetChild(indexTemp - 1).position).magnitude;
			indexTemp--;
		}
		return temp;
	}
}
