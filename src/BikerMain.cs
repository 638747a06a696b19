using UnityEngine;

public class BikerMain : MonoBehaviour {
	private float speed;
	// Use this for initialization

	void Start () {
		speed = -1.5f;
	}
	// Update is called once per frame
	void Update () {
		// Moves down at 1.5 units/s; a stopbikers trigger halts it for 6 s, then it moves up at 2.
		transform.Translate (new Vector3(0,speed,0) * Time.deltaTime);

	}
	void OnCollisionEnter2D(Collision2D col){//deleteing bikers car
		if (col.gameObject.tag == "ecar" ||col.gameObject.tag=="ambulance" ||col.gameObject.tag=="police") {
			Destroy (col.gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "stopbikers") {
			speed = 0;
			Invoke ("goforword",6f);
		}
	}
	public void goforword(){
		speed = 2f;
	}

}
