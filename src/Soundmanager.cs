/*
 * Plays pickup, explosion, game-over and beep sounds through one AudioSource. Other scripts reach
 * it through the static instance set in Awake.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {

	public static Soundmanager instance =null;
	public AudioSource audioS;
	public AudioClip fulepickup;
	public AudioClip magnetpickup;
	public AudioClip sheldpickup;
	public AudioClip coinpickup;
	public AudioClip explosionclip;
	public AudioClip gameoverclip;
	public AudioClip beep;


	
	// Use this for initialization
	 void Awake () {
		// Set in Awake so other scripts' Start methods can already use it; a later instance
		// replaces an earlier one.
		instance = this;
	
		
	}
	void Start(){

	}
	// Update is called once per frame
	void Update () {
	
	}
	
	public void fulepic()
	{
		// Each play method swaps the clip on the shared source, so starting a sound cuts off
		// whichever one is playing.
		audioS.clip = fulepickup;
		audioS.Play();

		
	}
	public void magnetpic()
	{
		audioS.clip = magnetpickup;
		audioS.Play();

		
	}
	public void shledpic()
	{
		audioS.clip = sheldpickup;
		audioS.Play();

		
	}
	public void explosionn()
	{
		audioS.clip = explosionclip;
		audioS.Play();

	}

	public void gmover()
	{

		audioS.clip = gameoverclip;
		audioS.Play();

	}
public void coinpic()
	{
		audioS.clip = coinpickup;
		audioS.Play();
		
	}
public void beepclip()
	{
		audioS.clip = beep;
		audioS.Play();
	}
}
