/*
 * Connects the Facebook menu UI to FacebookManager's static events. It subscribes on enable and
 * unsubscribes on disable. The button handlers pass straight through to the manager singleton.
 * Login state switches between the logged-in and logged-out panels and requests the profile. The
 * name and picture callbacks then fill the text and the image.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
public class FacebookHandler : MonoBehaviour {
	public GameObject logedIn;
	public GameObject logedOut;

	public Text userName_ui;
	public Image profilePic_ui;
	// Use this for initialization
	void OnEnable () {
		FacebookManager.logedIn += handleFacebookMenu;
		FacebookManager.nameGet += onNameGet;
		FacebookManager.picGet += onPicGet;
		// Subscribing before init lets any event the manager raises during init reach this
		// handler.
		FacebookManager.Instance.initFacebook ();
	}

	/// <summary>
	/// Static events keep references to their handlers, so removing them here stops callbacks from
	/// reaching a disabled menu.
	/// </summary>
	void OnDisable(){
		FacebookManager.logedIn -= handleFacebookMenu;
		FacebookManager.nameGet -= onNameGet;
		FacebookManager.picGet -= onPicGet;
	}

	public void loginClick(){
		FacebookManager.Instance.loginNow ();
	}
	public void onBackClick(){
		gameObject.SetActive (false);
	}
	public void InviteClick(){
			FacebookManager.Instance.Invite ();
	
	}

    public void challengeClick()
    {
        FacebookManager.Instance.Challenge();
    }

    private void handleFacebookMenu (bool isLogedIn){
		if (isLogedIn) {
			logedIn.SetActive (true);
			logedOut.SetActive (false);
			// The profile request is only made in the logged-in state. Its results come back
			// through onNameGet and onPicGet.
			FacebookManager.Instance.GetUserProfile ();
		} else {
			logedIn.SetActive (false);
			logedOut.SetActive (true);
		}
	}
	 void onNameGet(string name){
		userName_ui.text = name;
	}
	 void onPicGet(Sprite pic){
		profilePic_ui.sprite = pic;
	}
}
