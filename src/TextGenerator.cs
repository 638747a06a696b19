/*
 * Shows pop-ups by filling one of two labels and then spawning a copy of the canvas at this
 * object's position. Event methods set the message text and clear the bonus label. Coin methods
 * set a bonus amount and clear the message.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class TextGenerator : MonoBehaviour {
	public Text text;
	public Canvas canv;
	public Text plusCoins;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void start()
	{
		text.text = "START";
		instiate ();
	}
	public void magnet()
	{
		text.text = "MAGNET";
		instiate ();
		
	}
	public void sheld()
	{
		text.text = "SHIELD";
		instiate ();
		
	}
	public void police()
	{
		text.text = "POLICE CAR CHASING YOU\n RUN";
		instiate ();
		
	}
	public void ambulancecom()
	{
		text.text = "AMBULANCE\n GIVE WAY";
		instiate ();
		
	}
	public void bikergang()
	{
		text.text = "BIKER GANG\n KEEP IN CENTER";
		instiate ();
		
	}
	public void instiate()
	{
		// The coin label is cleared first so a message pop-up carries no leftover bonus.
		plusCoins.text = "";
		Instantiate(canv,transform.position,transform.rotation);

	}
	public void pluscoinecar()
	{
		plusCoins.text = "+3";
		instiate2 ();
	}
	public void pluscoinpolice()
	{
		plusCoins.text = "+6";
		instiate2 ();
	}

	public void instiate2()
	{
		// Mirrors instiate: the message is cleared so only the bonus shows.
		text.text = "";
		Instantiate(canv,transform.position,transform.rotation);
		
	}

}
