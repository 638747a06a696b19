using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The game scene's manager: opens the run, and once isover is set ends it, saves the coins,
/// reports the score and shows the game-over panel.
/// </summary>
public class UIManager : MonoBehaviour {
	public static bool isover;
	public static int ecar_distro_sts;
	public static int pcar_ditro_sts;
	public TextGenerator txtgen;
	public Animator gameover_panel;
	public Text ecar_distro_txt, pcar_distro_txt;
	bool ended;

	// Use this for initialization
	void Start () {
		// The statics outlive a scene load, so each run clears them.
		isover = false;
		ecar_distro_sts = 0;
		pcar_ditro_sts = 0;
		Time.timeScale = 1;
		txtgen.start ();
		Soundmanager.instance.beepclip ();
	}
	
	// Update is called once per frame
	void Update () {
		if (isover && !ended) {
			ended = true;
			Time.timeScale = 0;
			PlayerPrefs.SetInt ("coins", Playercar.count);
			Social.ReportScore (Playercar.scrcount, Servicess.leaderboard_top_scores, reported);
			ecar_distro_txt.text = ecar_distro_sts.ToString ();
			pcar_distro_txt.text = pcar_ditro_sts.ToString ();
			gameover_panel.SetTrigger ("gameover");
		}
		// Back on Android returns to the menu with time running again.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey (KeyCode.Escape)) {
				Time.timeScale = 1;
				SceneManager.LoadScene (1);
				return;
			}
		}
	}
	void reported (bool success) {
		Debug.Log ("score reported: " + success);
	}
}
