/*
 * Animates one light by showing the StateObjects of a sequence one at a time, each for its delay.
 * SetState starts RunSequence on the on or off list, which first hides every object of both lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class LightState
{
	public string name;
	public GameObject StateObject;
	public float delay = 1.0f;
}

public class TrafficLight : MonoBehaviour {
	public LightState[] OnSequence;
	public LightState[] OffSequence;
	
	public void SetState(bool aState)
	{
		if(aState)
			StartCoroutine( RunSequence(OnSequence) );
		else
			StartCoroutine( RunSequence(OffSequence) );
	}
	
	void DisableAll()
	{
		foreach(LightState S in OnSequence)
		{
			S.StateObject.SetActiveRecursively(false);
		}
		foreach(LightState S in OffSequence)
		{
			S.StateObject.SetActiveRecursively(false);
		}
	}
	
	IEnumerator RunSequence(LightState[] sequence)
	{
		DisableAll();
		LightState oldState = null;
		
		// Only the previous state is hidden at each step, so the last state stays shown after the
		// loop ends.
		foreach(LightState S in sequence)
		{
			if(oldState != null)
				oldState.StateObject.SetActiveRecursively(false);
			
			S.StateObject.SetActiveRecursively(true);
			yield return new WaitForSeconds(S.delay);
			oldState = S;
		}

	}
}
