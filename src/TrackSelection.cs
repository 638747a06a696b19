/*
 * Track selection screen where arrow buttons step through five tracks, showing each track's image,
 * name and either its price or "Select". Unlock state is kept in PlayerPrefs as string flags.
 * Coins are kept in a local copy that unlocking() writes back to PlayerPrefs. Pressing select on
 * an unlocked track stores its index as selectedroad and loads scene 4. On a locked track it buys
 * the unlock if the stored coins suffice.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;


public class TrackSelection : MonoBehaviour {

	public Image selectedtrack;
	public Sprite[] tracks;
	public int[] prices;
	public string[] track_names;
	public Text price;
	public Text track_name_txt;
	public Text coins_text;
	public Button select_btn;
	public Image coin_img;

	/// <summary>
	/// i is the shown track, from 0 to 4, so tracks, track_names and prices each need at least five
	/// entries.
	/// </summary>
	private int i,coin;
	// Use this for initialization
	void Start () {
		i = 0;
		coin = PlayerPrefs.GetInt("coins");
		coins_text.text = coin.ToString ();
		updation ();
		unlocking ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				// On Android, Escape returns to scene 2.
				SceneManager.LoadScene(2);
				return;
			}

		}

		
	}

	public void leftButton()
	{
		if(i>0)
		{
			i--;
			updation();
			unlocking();


		}
		
	}
	
	public void righttButton()
	{
		if(i < 4)
		{
			i++;
			updation();
			unlocking();


		}
		
	}
	public void selectBtn()
	{
		if(i == 0)
		{
			// Track 0 needs no unlock.
			PlayerPrefs.SetInt("selectedroad",0);
			SceneManager.LoadScene(4);
			
		}
		else if(i == 1)
		{
			if(PlayerPrefs.GetString("oneroad") == "unlock")
			{
				PlayerPrefs.SetInt("selectedroad",1);
				SceneManager.LoadScene(4);
			}
			else if(PlayerPrefs.GetInt("coins") >= 500)
			{
				// Buying only unlocks the track; the player must press select again to start. For
				// example, 800 coins minus 500 leaves 300, which unlocking() then saves and
				// displays.
				PlayerPrefs.SetString("oneroad","unlock");
				coin -= 500;
				unlocking();
			}

			
		}
		else if(i == 2)
		{
			if(PlayerPrefs.GetString("tworoad") == "unlock")
			{
				PlayerPrefs.SetInt("selectedroad",2);
				SceneManager.LoadScene(4);
			}
			else if(PlayerPrefs.GetInt("coins") >= 600)
			{
				PlayerPrefs.SetString("tworoad","unlock");
				coin -= 600;
				unlocking();
			}
			
			
		}
		else if(i == 3)
		{
			if(PlayerPrefs.GetString("threeroad") == "unlock")
			{
				PlayerPrefs.SetInt("selectedroad",3);
				SceneManager.LoadScene(4);
			}
			else if(PlayerPrefs.GetInt("coins") >= 700)
			{
				PlayerPrefs.SetString("threeroad","unlock");
				coin -= 700;
				unlocking();
			}
			
			
		}
		else if(i == 4)
		{
			if(PlayerPrefs.GetString("fourroad") == "unlock")
			{
				PlayerPrefs.SetInt("selectedroad",4);
				SceneManager.LoadScene(4);
			}
			else if(PlayerPrefs.GetInt("coins") >= 850)
			{
				PlayerPrefs.SetString("fourroad","unlock");
				coin -= 850;
				unlocking();
			}
			
			
		}
	}
	
	void updation()
	{
		selectedtrack.sprite = tracks [i];
		track_name_txt.text = track_names [i];

	}
	void unlocking()
	{
		coins_text.text = coin.ToString ();
		// Saves the local coin count, which makes a purchase made in selectBtn permanent.
		PlayerPrefs.SetInt("coins",coin);
		if(i == 0)
		{
			
			selectBtnUnlock();
		}
		else if(i == 1)
		{
			if(PlayerPrefs.GetString("oneroad") == "unlock")
			{
				selectBtnUnlock ();
				
			}
			else
			{
				selectBtnLock();
			}
			
		}
		else if(i == 2)
		{
			if(PlayerPrefs.GetString("tworoad") == "unlock")
			{
				selectBtnUnlock ();
				
			}
			else
			{
				selectBtnLock();
			}
			
		}
		else if(i == 3)
		{
			if(PlayerPrefs.GetString("threeroad") == "unlock")
			{
				selectBtnUnlock ();
				
			}
			else
			{
				selectBtnLock();
			}
			
		}
		else if(i == 4)
		{
			if(PlayerPrefs.GetString("fourroad") == "unlock")
			{
				selectBtnUnlock ();
				
			}
			else
			{
				selectBtnLock();
			}
			
		}
	}
	void selectBtnUnlock()
	{
		coin_img.gameObject.SetActive (false);
		price.text = "Select";
	}
	
	void selectBtnLock()
	{
		coin_img.gameObject.SetActive (true);
		// Track 0 always takes the unlocked branch, so its price is never shown.
		price.text = prices [i] + "";
	}



}
