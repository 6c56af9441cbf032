using UnityEngine;

public class loadingScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Waits 2 seconds, then loads scene 1.
        Invoke("loadL", 2);
	}

    void loadL()
    {
        Application.LoadLevel(1);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
