/*
 * Activates Google Play Games with debug logging, then loads scene index 1 after 3.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
public class Splshscrn : MonoBehaviour {


	// Use this for initialization
	void Start () {
		PlayGamesPlatform.Activate ();
		PlayGamesPlatform.DebugLogEnabled = true;
		// Invoke looks up the method by its name string, so renaming loadnxt stops the scene
		// change.
		Invoke ("loadnxt",3.5f);
	}
	
	void loadnxt()
	{
		
		SceneManager.LoadScene (1);
	}
}
