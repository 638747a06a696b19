/*
 * Sets off the biker-gang event on a random 50 to 80 second timer. It works like the ambulance
 * generator: below five seconds it waits for no ambulance or police to exist and pauses the other
 * generators, or postpones by 10 to 13 seconds. It then spawns the gang and a separate main biker.
 * Bikers.OnDestroy calls enable to resume the paused generators.
 */
using UnityEngine;

public class Bikegenerator : MonoBehaviour {
	public GameObject bikers;
	public GameObject mainbiker;
	float bikerstime;
	public Cargenerator cgentor;
	public Policegenerator pgentor;
	public Ambugenertor ambgentor;
	public GameObject textgen;
	public TextGenerator txtgen;

	// Use this for initialization
	void Start () {
		bikerstime = Random.Range (50.0f,80.0f);
		textgen = GameObject.Find ("Canvas/Panel game/Textgenerator");
		txtgen = textgen.GetComponent<TextGenerator> ();
	}
	
	// Update is called once per frame
	void Update () {

		bikerstime -= Time.deltaTime;
		if (bikerstime < 5.0f) {
			// This passes only when neither tag search finds an object; if either one finds
			// something, the else branch pushes the event back.
			if(GameObject.FindWithTag("ambulance") +string.Empty== string.Empty && GameObject.FindWithTag ("police") + string.Empty == string.Empty ){
				pgentor.enabled = false;
				cgentor.enabled = false;
				ambgentor.enabled = false;
				if (bikerstime < 0) {
					instat ();
				}
			}
			else {
				bikerstime=Random.Range(10.0f,13.0f);
			}
		}
	}
	public void instat(){
		txtgen.bikergang ();
		Instantiate (bikers, transform.position, transform.rotation);
		Vector3 temp = new Vector3 (0,5,0);
		// The main biker appears at the fixed world point (0,5,0), not at the generator's
		// position.
		Instantiate (mainbiker, temp, transform.rotation);

		// This is the countdown for the next gang, 75 to 140 seconds.
		bikerstime = Random.Range (75.0f,140);

	}
	public void enable(){
		if(pgentor!=null && cgentor!=null && ambgentor!=null){
			pgentor.enabled = true;
			cgentor.enabled = true;
			ambgentor.enabled=true;
		}
	}
}
