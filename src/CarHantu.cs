using UnityEngine;
using System.Collections.Generic;

public class CarHantu : MonoBehaviour {
	public List<GameObject> hantu = new List<GameObject>();
	public float damagePerHit = 10;

	/// <summary>
	/// The ghost now hovers around this car, which keeps it for PlayerScript to send.
	/// </summary>
	public void addGhost(GameObject ghost){
		ghost.GetComponent<hantuScript>().target = transform;
		hantu.Add(ghost);
	}

	/// <summary>
	/// The car has flipped onto the Terrain (kebalikDetect) and takes damage.
	/// </summary>
	public void kena(){
		GameWorld.damage -= damagePerHit;
	}
}
