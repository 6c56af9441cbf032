/*
 * A child trigger: touching the object named Terrain calls kena on the parent's CarHantu. Three
 * seconds later it lifts the parent 3 units and zeroes its rotation. Further hits while that reset
 * is pending are ignored.
 */
using UnityEngine;

public class kebalikDetect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
    void OnTriggerEnter(Collider collide)//tabrak rintangan
    {
        if (collide.gameObject.name == "Terrain" && !IsInvoking("pulihkan"))
        {
            transform.parent.GetComponent<CarHantu>().kena();
            Invoke("pulihkan", 3);
        }
    }
	
    void pulihkan()
    {
        Vector3 posisi = transform.parent.transform.position;
        posisi.y += 3;
        transform.parent.transform.position = posisi;
        transform.parent.transform.rotation = Quaternion.Euler(0, 0, 0);
    }
}
