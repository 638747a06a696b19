/*
 * Moves coins. speed and ismagnet are static, so every coin shares them. With the magnet on, each
 * coin's velocity points toward the player at 500 times deltaTime. Otherwise it moves down at the
 * clamped speed plus 2.5 and spins around y.
 */
using UnityEngine;

public class Coin : MonoBehaviour {
	public static float speed;
	float wardtype;
	public static bool ismagnet;
	private float tiim;
	private Rigidbody2D rb;
	// Use this for initialization
	void Start () {
		tiim = 10;
		rb = GetComponent<Rigidbody2D> ();
		wardtype = -1;
		}
	
	// Update is called once per frame
	void Update () {
		if (ismagnet) {
			// The player is looked up by tag every frame, and normalizing keeps only the
			// direction.
			Vector2 direction = (transform.position - GameObject.FindGameObjectWithTag("player").transform.position).normalized;
			rb.velocity = -direction * 500 * Time.deltaTime;
		} else {
			// The clamp writes back to the shared static, so a speed of 0 becomes 1 for all coins,
			// giving a downward rate of 3.5 units per second.
			speed = Mathf.Clamp (speed, 1f, 5.1f);
			transform.Translate (new Vector3 (0, wardtype, 0) * (speed + 2.5f) * Time.deltaTime);
			transform.Rotate (new Vector3 (0, 50f, 0) * 8 * Time.deltaTime);
		}

	}
}
