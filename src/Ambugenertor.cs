/*
 * Spawns an ambulance in a random lane after a random delay. When the countdown drops below five
 * seconds, it waits until no object tagged bike or police exists and pauses the car, police and
 * bike generators. If such an object exists, it postpones by 10 to 13 seconds. After spawning it
 * starts a new 65 to 110 second countdown. Ambulanc calls enable when the ambulance is destroyed,
 * which restarts the other generators.
 */
using UnityEngine;

public class Ambugenertor : MonoBehaviour {
	public GameObject ambulance;
	float[] generate_posi;
	float delaytime;
	public Cargenerator cgentor;
	public Policegenerator pgentor;
	public Bikegenerator bgentor;
	public GameObject textgen;
	public TextGenerator txtgen;


	// Use this for initialization
	void Start () {
		delaytime = Random.Range (35.0f,60.0f);
		generate_posi = new float[4]{
			-1.22f,-0.43f,0.58f,1.33f
		};
		textgen = GameObject.Find ("Canvas/Panel game/Textgenerator");
		txtgen = textgen.GetComponent<TextGenerator> ();
	}
	
	// Update is called once per frame
	void Update () {
		delaytime -= Time.deltaTime;
		if (delaytime < 5.0f) {
			// A tag search that returns nothing turns into an empty string, so both checks pass
			// only when there is neither a bike nor a police object.
			if (GameObject.FindWithTag ("bike") + string.Empty == string.Empty && GameObject.FindWithTag ("police") + string.Empty == string.Empty) {
				pgentor.enabled = false;
				cgentor.enabled = false;
				bgentor.enabled = false;
				if (delaytime < 0) {
					instat ();
				}
			} else {
				delaytime = Random.Range (10.0f, 13.0f);
			}
		}
	}
	public void instat(){
		// The x comes from one of the four lane positions, while y and z come from the generator
		// itself.
		Vector3 posiss = new Vector3 (generate_posi[Random.Range(0,generate_posi.Length)],transform.position.y,transform.position.z);
		txtgen.ambulancecom ();
		Instantiate (ambulance, posiss, transform.rotation);
		delaytime = Random.Range (65.0f,110.0f);

	}
	public void enable(){
		// The other generators are switched back on only when all three references are assigned.
		if(pgentor!=null && cgentor!=null && bgentor!=null){
			pgentor.enabled = true;
			cgentor.enabled = true;
			bgentor.enabled = true;
		}
	}
}
