using UnityEngine;

public class TutorialScript : MonoBehaviour {
    public GameObject[] tuts;

    public int indek = 0;
	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// Hides the current page and moves on; on the last page, space loads scene 1 instead.
    /// </summary>
    void next()
    {
        if (indek < tuts.Length-1)
        {
            tuts[indek].SetActive(false);
            indek++;
        }
        else
        {
            Application.LoadLevel(1);
        }
    }
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown("space"))
        {
            next();
        }
	}
}
