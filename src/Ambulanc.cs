/*
 * Drives the ambulance upward at 1.6 units per second and mutes its audio above y 4.55. It
 * destroys any ecar, police or bike it hits. When it is destroyed it calls Ambugenertor.enable to
 * resume normal traffic.
 */
using UnityEngine;

public class Ambulanc : MonoBehaviour {

	public AudioSource sourse;
    public GameObject agentorobj;
	public Ambugenertor agentor;
	// Use this for initialization
	void Start () {
		 // The generator is found by object name here because OnDestroy depends on agentor being
		 // set.
		 agentorobj = GameObject.Find ("Ambulance generator");
		agentor=agentorobj.GetComponent<Ambugenertor>();
	}
	
	// Update is called once per frame
	void LateUpdate () {
		transform.Translate (new Vector3 (0, 1.6f, 0) * Time.deltaTime);
		if (transform.position.y > 4.55f) {
			sourse.volume=0;
		}
	}
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag=="ecar" || col.gameObject.tag=="police" || col.gameObject.tag=="bike"){
			Destroy (col.gameObject);
		}
	}
	void OnDestroy(){
		agentor.enable ();
	
	}
}
