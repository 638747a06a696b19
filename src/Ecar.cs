using UnityEngine;

public class Ecar : MonoBehaviour {
	public static float speed;
	float wardtype;
	// Use this for initialization
	void Start () {
		wardtype = -0.9f;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Shared speed is clamped to 2.4–4.6; a car falls at 0.9×speed, e.g. 4 gives 3.6.
		speed=Mathf.Clamp(speed,2.4f,4.6f);
		transform.Translate (new Vector3 (0, wardtype, 0) * speed * Time.deltaTime);

	}
}
