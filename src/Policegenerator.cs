/*
 * Spawns a police car in one of four lanes after a random delay, but only when no bike or
 * ambulance exists and the static ispcar flag is clear. Spawning turns off the ambulance and bike
 * generators until enable() turns them back on. ispcar then stays true until it is cleared, which
 * blocks further spawns.
 */
using UnityEngine;

public class Policegenerator : MonoBehaviour {

	public GameObject policecar;
	float delaytime;
	public static bool ispcar;
	float[] generate_posi;

	public Ambugenertor ambgentor;
	public Bikegenerator bkgentor;
	// Use this for initialization
	void Start () {
		ispcar = false;
		delaytime = Random.Range (15f,30f);
		generate_posi = new float[]{-1.22f,-0.43f,0.58f,1.33f};
	}
	
	// Update is called once per frame
	void Update () {
		delaytime -= Time.deltaTime;
		if(delaytime < 0f)
		{
			// A null from FindWithTag joined with an empty string gives an empty string, so each
			// test holds only when no object with that tag is found.
			if(GameObject.FindWithTag("bike") + "" == "" && GameObject.FindWithTag("ambulance") + "" == "" && !ispcar)
			{
				ambgentor.enabled = false;
				bkgentor.enabled = false;
				Vector3 spwn = new Vector3(generate_posi[Random.Range(0,generate_posi.Length)],transform.position.y,transform.position.z);
				Instantiate(policecar,spwn,transform.rotation);
				ispcar = true;
				delaytime = Random.Range (30f,60f);
			}
			else
			{
				// The road is busy, so the spawn is retried sooner, in 10 to 13 seconds.
				delaytime = Random.Range (10f,13f);
				
			}
			
		}

	}
	public void enable()
	{
		if(ambgentor != null && bkgentor != null)
		{
			ambgentor.enabled = true;
			bkgentor.enabled = true;
		}
	}
}
