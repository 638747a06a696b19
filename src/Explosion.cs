/*
 * Moves the explosion down at the shared Ecar.speed so it travels with the traffic. A
 * self-restarting coroutine pulses its scale up by 0.095 for 0.08 seconds and then back down for
 * 0.04 seconds.
 */
using UnityEngine;
using System.Collections;

public class Explosion : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (updown ());
	}

	// Update is called once per frame
	void Update () {
		transform.Translate (new Vector3 (0, -1, 0) * Ecar.speed* Time.deltaTime);

	}
	IEnumerator updown(){
		transform.localScale += new Vector3 (0.095f,0.095f,0.095f);
		yield return new WaitForSeconds (0.08f);
		transform.localScale-= new Vector3 (0.095f,0.095f,0.095f);
		yield return new WaitForSeconds (0.04f);
		// Each cycle starts the next one after it finishes, so the pulse repeats until the object
		// is destroyed.
		StartCoroutine (updown ());
		}
}
