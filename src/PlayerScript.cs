using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public GameObject explosion;

	/// <summary>
	/// The player is in range: the ghosts that the player's car keeps go for this car.
	/// </summary>
	public void Serang(){
		foreach(GameObject h in GameObject.FindWithTag("Player").GetComponent<CarHantu>().hantu){
			if(h)
				h.GetComponent<hantuScript>().attack = transform;
		}
	}

	/// <summary>
	/// The player has left: ghosts sent at this car go back to following the player.
	/// </summary>
	public void JanganSerang(){
		foreach(GameObject h in GameObject.FindWithTag("Player").GetComponent<CarHantu>().hantu){
			if(h && h.GetComponent<hantuScript>().attack == transform)
				h.GetComponent<hantuScript>().attack = null;
		}
	}

	/// <summary>
	/// The car explodes where it stands; hantuScript then scores and destroys it.
	/// </summary>
	public void Meledak(){
		Instantiate(explosion, transform.position, transform.rotation);
	}
}
