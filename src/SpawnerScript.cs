using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpawnerScript : MonoBehaviour {
	public GameObject[] objects;
	public int posible;
	public int[] posibles;
	private float totalPosibility;
	private float timerCounter;
	
	public float timer = 3.0f;
	public GameObject spawned;
	
	private bool ready = true;
	
	private IList<int> runningSums = new List<int>(); 
	
	
	// Use this for initialization
	void Start () {
		// runningSums keeps running sums of the weights: weights 2, 5, 3 give runningSums 2, 7, 10
		// and a total of 10.
		int kemarin = 0;
		for(int i = 0;i < posibles.Length;i++){
			totalPosibility += posibles[i];
			runningSums.Add(posibles[i]+kemarin);
			 kemarin = runningSums[i];
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(timerCounter > 0){
			timerCounter-=Time.deltaTime;
		}else{
			timerCounter = timer;
			// Checked once per timer period with a 1 in (101 - posible) chance, so posible 100
			// always passes; it also needs the spawner off-screen and ready.
			if(Random.Range(0,101-posible) == 0 && !renderer.isVisible && ready){
				Spawn ();
				ready = false;
			}
		}
	}
	
	public void Spawn(){
		
		float r = Random.Range(0, totalPosibility);
		int idx = 0;
		// Picks the first index whose running sum exceeds r, else the last; with runningSums 2, 7, 10
		// an r of 6.5 picks index 1, and an r of 10 index 2.
		for(; idx < posibles.Length - 1 && runningSums[idx]<=r; idx++);
		spawned = (GameObject)Instantiate(objects[idx]);
		spawned.name = objects[idx].name;
		spawned.transform.parent = transform;
		spawned.transform.localPosition = Vector3.zero;
		spawned.transform.localRotation = Quaternion.Euler(0,0,0);
	}
	
	void SetReady(){
		ready = true;
	}
	
	void  OnTriggerEnter ( Collider collide  )
	{
		
		// The name check works because Spawn copies the prefab name.
		if(spawned != null && spawned.name == "Hantu" && collide.gameObject.tag == "Player")
		{
			collide.gameObject.GetComponent<CarHantu>().addGhost(spawned);
			spawned = null;
			
			// Spawning resumes 5 seconds after the hand-over; the IsInvoking check keeps only one
			// timer pending.
			if(!IsInvoking("SetReady"))Invoke ("SetReady",5);
		}
		
	}

	
}
