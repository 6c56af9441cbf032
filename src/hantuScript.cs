/*
 * Has two movement modes. With no attack target, it wanders around a centre that follows target
 * when one is set, picking random points within distance on each positive axis. Once attack is
 * set, it faces attack and moves 0.8 units toward it each frame. Touching anything with a
 * PlayerScript calls Meledak, adds 20 to GameWorld.score, shows the new score on the GUI object,
 * and destroys both objects.
 */
using UnityEngine;

public class hantuScript : MonoBehaviour {
		enum EaseType{
			None,
			In,
			Out,
			InOut
		}
	
	    Vector3 posAwal;
		public Transform target;
		public Transform attack;
		Vector3 targetPos;
        public float distance = 5;
		// Use this for initialization
		
		void Start () {
			posAwal = transform.position;
			targetPos = posAwal;
		}
		
        /// <summary>
        /// Maps t from 0 to 1 onto eased progress. In and Out use quarter cosine and sine curves,
        /// while InOut and any other value use SmoothStep.
        /// </summary>
        float Ease(float t, EaseType easeType) {
			switch(easeType){
			case EaseType.None: return t;
			case EaseType.In: return Mathf.Lerp(0.0f, 1.0f, 1.0f - Mathf.Cos(t*Mathf.PI*.5f));
			case EaseType.Out: return Mathf.Lerp(0.0f, 1.0f, Mathf.Sin(t*Mathf.PI*.5f));
			
			case EaseType.InOut:
			default: 
				return Mathf.SmoothStep(0.0f, 1.0f, t); 
			}
		}
		
		// Update is called once per frame
		void Update () {
			if(attack == null){
				if(target != null){
					posAwal = target.position;
				}
			
				if((targetPos-transform.position).magnitude < 0.1)
				{
					targetPos = new Vector3(posAwal.x+Random.Range(0,distance),posAwal.y+Random.Range(0,distance),posAwal.z+Random.Range(0,distance));
				}else{
					// With None, Ease returns 0.1 unchanged, so each frame covers a tenth of the
					// remaining gap.
					transform.position = Vector3.Lerp(transform.position,targetPos,Ease(0.1f,EaseType.None));
				}
			}else{
				transform.LookAt(attack);
				transform.Translate((attack.position-transform.position).normalized*0.8f, Space.World);
			}
		}
		
		
		
  
    void OnTriggerEnter(Collider collide)
    {
        PlayerScript mobil = collide.gameObject.GetComponent<PlayerScript>();
        if(mobil)
        {
            mobil.Meledak();
            GameWorld.score += 20;
            GameObject.Find("GUI").GetComponent<GUIGameScript>().setScore(GameWorld.score);
            Destroy(collide.gameObject);
            Destroy(this.gameObject);
        }
    }
}
