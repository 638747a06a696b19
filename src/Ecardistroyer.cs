/*
 * Sits at a boundary and destroys objects by tag. On collision it destroys ecar, police, plane and
 * bike objects. On trigger it destroys coin, fulecane, magnet, sheld and plane objects. Objects
 * with any other tag, including ambulance, pass through untouched.
 */
using UnityEngine;

public class Ecardistroyer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col){
		// Ambulance is not in this list, so it is the Ecardistroytop boundary that removes it.
		if (col.gameObject.tag == "ecar" || col.gameObject.tag=="police" || col.gameObject.tag=="plane") {
			Destroy (col.gameObject);
		} else if (col.gameObject.tag=="bike"){
			Destroy (col.gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D col){
        // These tags arrive through trigger colliders, so OnCollisionEnter2D would not catch them.
        if (col.gameObject.tag == "coin")
        {
            Destroy(col.gameObject);
        }
        else if (col.gameObject.tag == "fulecane")
        {
            Destroy(col.gameObject);
        }
        else if (col.gameObject.tag == "magnet")
        {
            Destroy(col.gameObject);
        }
        else if (col.gameObject.tag == "sheld")
        {
            Destroy(col.gameObject);
        }
        else if (col.gameObject.tag == "plane")
        {
            Destroy(col.gameObject);
        }
	}
}
