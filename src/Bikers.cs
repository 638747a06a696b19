/*
 * Moves the biker gang upward and destroys any ecar, ambulance or police it collides with. A
 * stopbikers trigger halts it for 5.6 seconds and then hides that trigger. On destruction it
 * re-enables the generators, removes an object tagged bike if one exists, and shows the trigger
 * again.
 */
using UnityEngine;

public class Bikers : MonoBehaviour {
	private float speed;
	public GameObject bgentorobj;
	public Bikegenerator bgentor;
	private GameObject stoper;
	private GameObject mbiker;
	// Use this for initialization
	void Start () {
		speed = 1;
        bgentorobj = GameObject.Find ("BikeGenerator");
	    bgentor = bgentorobj.GetComponent<Bikegenerator>();
	}
	// Update is called once per frame
	void Update () {
		transform.Translate (new Vector3(0, speed,0) * Time.deltaTime);

	}
	void OnCollisionEnter2D(Collision2D col){
        Debug.Log("bikers tuker");
		if (col.gameObject.tag == "ecar" ||col.gameObject.tag=="ambulance" ||col.gameObject.tag=="police") {
			Destroy (col.gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "stopbikers") {
			speed = 0;
			// The stopper is kept so that goforword can hide it and OnDestroy can restore it.
			stoper = col.gameObject;
			Invoke ("goforword",5.6f);
		}
	}
	public void goforword(){
		speed = 1.7f;
		stoper.gameObject.SetActive (false);
	}
	void OnDestroy(){
		bgentor.enable ();
		// This takes the first object tagged bike, if there is one, and destroys it along with the
		// gang.
		mbiker = GameObject.FindWithTag ("bike");
		if (mbiker != null) {
			Destroy (mbiker.gameObject);
		}
		if (stoper != null) {
			// The trigger is switched back on so the next gang can be stopped again.
			stoper.gameObject.SetActive (true);
		}
	}
}
