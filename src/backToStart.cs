using UnityEngine;

public class backToStart : MonoBehaviour {
    public TextMesh score;
	// Use this for initialization
	void Start () {
        score.text = GameWorld.score.ToString();
        // Shows the final score, then returns to scene 0 after 10 seconds.
        Invoke("loadL", 10);
	}

    void loadL()
    {
        Application.LoadLevel(0);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
