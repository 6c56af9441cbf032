using UnityEngine;

public class unstable : MonoBehaviour {
    Light li;
	// Use this for initialization
	void Start () {
        li = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
        // A new intensity from 0.5 to 3 every frame makes the light flicker.
        li.intensity = Random.Range(0.5f, 3);
	}
}
