using UnityEngine;

public class GUIGameScript : MonoBehaviour {

	/// <summary>
	/// Shows the score on this object's TextMesh, as backToStart shows it.
	/// </summary>
	public void setScore(float score){
		GetComponent<TextMesh>().text = score.ToString();
	}
}
