using UnityEngine;

public class sheld : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Drifts down at 4.7 units per second.
		transform.Translate(new Vector3(0,-1,0)*4.7f*Time.deltaTime);
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{

		// Removes any ecar the shield touches.
		if(col.gameObject.tag == "ecar")
		{

			Destroy(col.gameObject);

		}
	}
		

}
