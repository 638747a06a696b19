using UnityEngine;

/// <summary>
/// Top boundary: removes ambulances, traffic, planes and bikes, but not police.
/// </summary>
public class Ecardistroytop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "ecar" || col.gameObject.tag=="ambulance" || col.gameObject.tag=="plane") {
			Destroy (col.gameObject);
		} else if (col.gameObject.tag=="bike"){
			Destroy (col.gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "plane") {
			Destroy (col.gameObject);
		} 
	}
}
