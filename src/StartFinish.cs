using UnityEngine;

public class StartFinish : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The lap counts on leaving the trigger, and both car tags must carry CarMonitor.
	/// </summary>
	void OnTriggerExit(Collider collide)
	{
		if(collide.gameObject.tag == "Player" || collide.gameObject.tag == "Car_AI")
		{
            CarMonitor cm = collide.gameObject.GetComponent<CarMonitor>();
            cm.passLap();
		}
	}
}
