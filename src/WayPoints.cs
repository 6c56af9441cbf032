/*
 * Collects child transforms named WP_1, WP_2 and so on, in order, stopping at the first missing
 * number. A gap therefore drops every later point. The list is reversed when reverseWaypoint is
 * set.
 */
using UnityEngine;
using System.Collections.Generic;

public class WayPoints : MonoBehaviour {
	public List<Transform> waypoints = new List<Transform>();
	public bool reverseWaypoint = false;
	private Transform temp;
	
	// Use this for initialization
	void Start () {
		FillWayPoint();
	}
	
	public void FillWayPoint()
	{
		bool loop = true;
		int i = 1;
		while(loop){
			GameObject obj = null;			
			string s = "WP_"+i;
			
			temp = this.transform.FindChild(s);
			if(temp != null)
			{
				obj = temp.gameObject;
			}
			
			
			if(obj != null){
				waypoints.Add(obj.transform);
				i++;
			}else{
				loop = false;
			}
		}
		if(reverseWaypoint)
			waypoints.Reverse();
	}
}
