/*
 * While the static issheld flag is set, shows the shield slider and drains it by one unit per
 * second. It hides the slider and clears the flag when the value reads zero.
 */
using UnityEngine;

using UnityEngine.UI;

public class Sheldbar : MonoBehaviour {
	public Slider sheldbar;
	public static bool issheld = false;
	// Use this for initialization
	void Start () {
		sheldbar = gameObject.GetComponent<Slider> ();
		
	}
	
	// Update is called once per frame
	void Update () {

		// This value is read before this frame's drain, so the bar is hidden one frame after it
		// reaches zero.
		string valuetext = sheldbar.value.ToString ();
		if(issheld )
		{
			sheldbar.gameObject.SetActive (true);
			sheldbar.value -= Time.deltaTime;
		}
		if(valuetext == "0")
		{Debug.Log("shld 0");
			sheldbar.gameObject.SetActive(false);
			issheld = false;
			
		}
	}
}
