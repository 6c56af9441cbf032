/*
 * Holds fields only: speed, prefab, batchCreating flag and firstWp.
 */
using UnityEngine;

public class WayPointEditor : MonoBehaviour {
	public int speed = 10;
	public GameObject prefab;
	public bool batchCreating = false;
	private GameObject firstWp;
}
