/*
 * Spawns a random enemy car every 1.8 to 2.1 seconds in one of the listed lane x positions. After
 * each spawn, removeit replaces the lane list with the other three lanes, so two cars in a row
 * never share a lane. For example, a spawn at 0.58 leaves {-1.22, -0.43, 1.33} for the next pick.
 */
using UnityEngine;

public class Cargenerator : MonoBehaviour {
	public GameObject[] ecars;
	int car_no;
	public float mintime, maxtime;
	float[] generate_posi;
	float time;
	// Use this for initialization
	void Start () {
		// Start overwrites any inspector values for these public fields.
		mintime = 1.8f;
		maxtime = 2.1f;
		time = Random.Range (mintime, maxtime);
		generate_posi = new float[4]{
			-1.22f,-0.43f,0.58f,1.33f
		};
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		if (time < 0) {
			car_no = Random.Range (0, ecars.Length);
			Vector3 posi = new Vector3 (generate_posi[Random.Range(0,generate_posi.Length)],transform.position.y,transform.position.z);
			GameObject clone = Instantiate (ecars [car_no], posi, transform.rotation);
			removeit (clone.transform.position.x);
			time = Random.Range (mintime, maxtime);
		}
	}
	void removeit(float lane){//removing from the used sorce
		// Invariant culture always gives a '.' decimal separator, whatever the device locale, so
		// the string matches these lane literals.
		string t=lane.ToString(System.Globalization.CultureInfo.InvariantCulture);
		if (t == "-1.22") {
			generate_posi = new float[3]{
				-0.43f,0.58f,1.33f
			};
		} else if (t == "-0.43") {
			generate_posi = new float[3]{
				-1.22f,0.58f,1.33f
			};
		} else if (t == "0.58") {
			generate_posi = new float[3]{
				-1.22f,-0.43f,1.33f
			};
		} else if (t == "1.33") {
			generate_posi = new float[3]{
				-1.22f,-0.43f,0.58f
			};
		}
	}
}
