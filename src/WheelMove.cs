using UnityEngine;

public class WheelMove : MonoBehaviour {
	public Transform friend;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Pushes along friend's forward each frame and turns it by the horizontal axis, up to one
		// degree per frame.
		rigidbody.AddForce (friend.transform.forward);
		float move = Input.GetAxis ("Horizontal");
		Quaternion angle = friend.transform.rotation;
		angle = Quaternion.Euler(angle.eulerAngles.x,angle.eulerAngles.y+move, angle.eulerAngles.z);
		friend.transform.rotation = angle;
	}
}
