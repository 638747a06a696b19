/*
 * Scrolls the road texture every physics step at the shared static speed. Race-button presses and
 * releases are relayed to speedofecar listeners as 1 and 0.
 */
using UnityEngine;

public class Road : MonoBehaviour {

	public delegate void speedforecar(int stat);
	public static event speedforecar speedofecar;
	public static float speed;
		private Vector2 Offset;
	public Material[] roads;
	public Material rd;


	
	// Use this for initialization
	void Start ()
	{
		Sheldbar.issheld = false;
		Coin.ismagnet = false;
		// The stored index is written by the track selection screen as 0 to 4, so roads needs at
		// least five materials.
		GetComponent<Renderer>().material = roads[PlayerPrefs.GetInt("selectedroad")];
		speed = 0.58f;
	}
	
	void FixedUpdate(){
		Offset = new Vector2 (Offset.x,Offset.y + Time.deltaTime*speed);
		GetComponent<Renderer>().material.mainTextureOffset = Offset;
	}
	
	public void racepress()
	{
		speedofecar (1);
	}
	public void raceunpress()
	{
		speedofecar (0);
	}
	
	
}
