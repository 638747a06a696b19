/*
 * Car selection screen. Index i runs from 0 to 5, and the left and right buttons move it within
 * that range. updation shows the car's sprite and name, and unlocking shows the stats and either
 * Select or the price. Car 0 is always available. Each other car is selectable once PlayerPrefs
 * holds "unlock" under its key. Otherwise selectBtn buys it when the saved coin count covers the
 * cost. Selecting a car stores selectedcar and loads scene 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class CarSelection : MonoBehaviour {
	public Image selectedcars;
	public Sprite[] cars;
	public int[] prices;
	public string[] car_names;
	public Slider speed_bar, handling_bar;
	public Text price,car_name_txt,coins_text;
	public Button select_btn;
	public Image coin_img;
	private int i;
    int coin;
	// Use this for initialization
	void Start () {
		i = 0;
        // The local coin field is the working balance, and unlocking writes it back to PlayerPrefs
        // every time it runs.
        coin = PlayerPrefs.GetInt("coins");
        coins_text.text = coin.ToString();
		updation ();
		unlocking ();
	}
	
	// Update is called once per frame
	void Update () {

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey (KeyCode.Escape)) {
				// On Android the Escape key, which is the back button, returns to scene 1.
				SceneManager.LoadScene (1);
				return;
			}

		}
	}

	public void leftButton(){
		if (i > 0) {
			i--;
			updation ();
			unlocking ();
		}
	}
	public void righttButton(){
		// The upper bound is fixed at 5, so cars, car_names and prices each need at least six
		// entries.
		if (i < 5) {
			i++;
			updation ();
			unlocking ();
		}
	}
	/// <summary>
	/// Worked example with 1000 coins on car 1: 1000 is at least 900, so "onecar" becomes unlock,
	/// coin becomes 100, and unlocking saves 100 and shows Select. A second tap then stores
	/// selectedcar 1 and loads scene 3.
	/// </summary>
	public void selectBtn(){
		if (i == 0) {
			PlayerPrefs.SetInt ("selectedcar", 0);
			SceneManager.LoadScene (3);
		} else if (i == 1) {
			if (PlayerPrefs.GetString ("onecar") == "unlock") {
				PlayerPrefs.SetInt ("selectedcar", 1);
				SceneManager.LoadScene (3);
			} else {
                // The affordability check reads the saved count, which matches coin because
                // unlocking saved it at Start and after every purchase.
                if (PlayerPrefs.GetInt("coins") >= 900)
                {
                    PlayerPrefs.SetString("onecar", "unlock");
                    coin = coin - 900;
                    // The key is set before unlocking runs, so the button flips straight to Select
                    // and the reduced balance is saved.
                    unlocking();
                }
			}
		} else if (i == 2) {
			if (PlayerPrefs.GetString ("twocar") == "unlock") {
				PlayerPrefs.SetInt ("selectedcar", 2);
				SceneManager.LoadScene (3);
			} else {
                if (PlayerPrefs.GetInt("coins") >= 1200)
                {
                    PlayerPrefs.SetString("twocar", "unlock");
                    coin = coin - 1200;
                    unlocking();
                }
			}
		} else if (i == 3) {
			if (PlayerPrefs.GetString ("threecar") == "unlock") {
				PlayerPrefs.SetInt ("selectedcar", 3);
				SceneManager.LoadScene (3);

			} else {
                if (PlayerPrefs.GetInt("coins") >= 700)
                {
                    PlayerPrefs.SetString("threecar", "unlock");
                    coin = coin - 700;
                    unlocking();
                }
			}
		} else if (i == 4) {
			if (PlayerPrefs.GetString ("fourcar") == "unlock") {
				PlayerPrefs.SetInt ("selectedcar", 4);
				SceneManager.LoadScene (3);

			} else {
                if (PlayerPrefs.GetInt("coins") >= 1800)
                {
                    PlayerPrefs.SetString("fourcar", "unlock");
                    coin = coin - 1800;
                    unlocking();
                }
			}

		} else if (i == 5) {
			if (PlayerPrefs.GetString ("fivecar") == "unlock") {
				PlayerPrefs.SetInt ("selectedcar", 5);
				SceneManager.LoadScene (3);

			} else {
                if (PlayerPrefs.GetInt("coins") >= 2200)
                {
                    PlayerPrefs.SetString("fivecar", "unlock");
                    coin = coin - 2200;
                    unlocking();
                }
			}
		}
	}
	void updation(){
		selectedcars.sprite = cars [i];
		car_name_txt.text = car_names [i];
	}
	void unlocking(){
        coins_text.text = coin.ToString();
		// The balance is saved even when nothing changed, as in Start, which writes the same value
		// back.
		PlayerPrefs.SetInt ("coins", coin);
		// The bar values for each car are hardcoded here and do not come from any array.
		if (i == 0) {
			speed_bar.value = 4;
			handling_bar.value = 5;
			selectBtnUnlock ();

		} else if (i == 1) {
			speed_bar.value = 5;
			handling_bar.value = 5;
			if (PlayerPrefs.GetString ("onecar") == "unlock")
				selectBtnUnlock ();
			else
				selectBtnLock ();
		} else if (i == 2) {
			speed_bar.value = 6.4f;
			handling_bar.value = 5.5f;
			if (PlayerPrefs.GetString ("twocar") == "unlock")
				selectBtnUnlock ();
			else
				selectBtnLock ();
		} else if (i == 3) {
			speed_bar.value = 3.4f;
			handling_bar.value = 3.8f;
			if (PlayerPrefs.GetString ("threecar") == "unlock")
				selectBtnUnlock ();
			else
				selectBtnLock ();
		} else if (i == 4) {
			speed_bar.value = 7;
			handling_bar.value = 6.5f;
			if (PlayerPrefs.GetString ("fourcar") == "unlock")
				selectBtnUnlock ();
			else
				selectBtnLock ();
		} else if (i == 5) {
			speed_bar.value = 8;
			handling_bar.value = 7;
			if (PlayerPrefs.GetString ("fivecar") == "unlock")
				selectBtnUnlock ();
			else
				selectBtnLock ();
		}
	}
	private void selectBtnUnlock(){
		coin_img.gameObject.SetActive (false);
		price.text = "Select";
	}
	private void selectBtnLock(){
		coin_img.gameObject.SetActive (true);
		// The label shows prices[i], while the amount actually charged is the constant written in
		// selectBtn.
		price.text = prices [i].ToString();
	}
}
