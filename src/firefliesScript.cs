/*
 * Makes an object drift around its starting local position. Once it is within 0.1 of its target,
 * it picks a random point up to distance above its start on each axis. Otherwise it eases toward
 * the target, slowing as the gap shrinks.
 */
using UnityEngine;

public class firefliesScript : MonoBehaviour {
	Vector3 posAwal;
	Vector3 targetPos;
    public float distance = 5;
	// Use this for initialization
	void Start () {
		posAwal = transform.localPosition;
		targetPos = posAwal;
	}
	
	// Update is called once per frame
	void Update () {
			
				if((targetPos-transform.localPosition).magnitude < 0.1)
				{
					targetPos = new Vector3(Random.Range(posAwal.x, posAwal.x+distance),Random.Range(posAwal.y, posAwal.y+distance),Random.Range(posAwal.z, posAwal.z+distance));
				}else{
					transform.localPosition = Vector3.Lerp(transform.localPosition,targetPos,Time.deltaTime*2);
				}
    }
}
