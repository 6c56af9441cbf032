/*
 * Cycles traffic lights forever. For each ControlState in order, it switches its TurnOff lights
 * off, then its TurnOn lights on, then waits delay seconds. After the last state it wraps back to
 * the first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ControlState
{
	public string name;
	public TrafficLight[] TurnOn;
	public TrafficLight[] TurnOff;
	public float delay;
}

public class TrafficControl : MonoBehaviour {
	public ControlState[] sequence;
	
	// Use this for initialization
	IEnumerator Start () {
		while(true)
		{
			foreach( ControlState S in sequence)
			{
				foreach( TrafficLight L in S.TurnOff)
				{
					L.SetState(false);
				}
				
				foreach(TrafficLight L in S.TurnOn)
				{
					L.SetState(true);
				}
				yield return new WaitForSeconds(S.delay);
			}
		}
	}
}
