/*
 * A trigger on a child object that calls Serang on the parent's PlayerScript when a Player-tagged
 * collider enters, and JanganSerang when it leaves.
 */
using UnityEngine;

public class charakAttackDetect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.tag == "Player")
        {
            transform.parent.gameObject.GetComponent<PlayerScript>().Serang();
        }
    }

    void OnTriggerExit(Collider collide)
    {
        if (collide.gameObject.tag == "Player")
        {
            transform.parent.gameObject.GetComponent<PlayerScript>().JanganSerang();
        }
    }
}
