/*
 * Runs the race HUD. Each frame it writes the watched car's speed as a whole number and lists
 * every CarMonitor in the scene by name on a leaderboard, sorted by far with the largest first.
 * Start makes one text row per car, and changeOrder fills leaderboard children by index, so those
 * rows must be its first children.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour {
	public CarMonitor carMonitor;

    public GameObject leaderboard;
    public GameObject leadertext;

    public TextMesh mph;

    private CarMonitor[] cars;

	// Use this for initialization
	void Start () {
        cars = (CarMonitor[]) FindObjectsOfType(typeof(CarMonitor));
        initLeaderboard(cars.Length);
	}
	
	// Update is called once per frame
    void Update()
    {
        mph.text = string.Format("{0:0.}", carMonitor.speed);
        // Furthest along first.
        System.Array.Sort(cars, (a, b) => b.far.CompareTo(a.far));
        changeOrder(cars);
    }

    public void initLeaderboard(int jumlah)
    {
        GameObject temp;
        Vector3 temppos = Vector3.zero;
        for (int i = 0; i < jumlah; i++)
        {
            temp = (GameObject) Instantiate(leadertext);
            temp.transform.parent = leaderboard.transform;
            // Rows stack downward half a unit apart, so row 2 sits at y = -1.
            temppos.y = i * -0.5f;
            temp.transform.localPosition = temppos;
        }
    }

    public void changeOrder(CarMonitor[] cars)
    {
        for(int i=0;i < cars.Length; i++)
        {
            leaderboard.transform.GetChild(i).GetComponent<TextMesh>().text = cars[i].name;
        }
    }
}
