/*
 * Keeps one lazily made instance; initialising and logging in report FB.IsLoggedIn through
 * logedIn. The profile request makes two separate Graph calls, so name and picture may arrive in
 * either order and one may fail alone. The challenge text reads Playercar.scrcount at the moment
 * it is sent.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// Talks to the Facebook SDK for FacebookHandler; answers come back through the static events. A
/// failed or cancelled answer raises nothing and is only logged.
/// </summary>
public class FacebookManager {
	public static event System.Action<bool> logedIn;
	public static event System.Action<string> nameGet;
	public static event System.Action<Sprite> picGet;
	static FacebookManager instance;

	public static FacebookManager Instance {
		get {
			if (instance == null)
				instance = new FacebookManager ();
			return instance;
		}
	}

	public void initFacebook () {
		// Already initialised: the state is reported straight away, as Init is not run again.
		if (FB.IsInitialized) {
			logedIn?.Invoke (FB.IsLoggedIn);
		} else {
			FB.Init (() => {
				FB.ActivateApp ();
				logedIn?.Invoke (FB.IsLoggedIn);
			});
		}
	}
	public void loginNow () {
		FB.LogInWithReadPermissions (new List<string> { "public_profile", "user_friends" }, result => {
			if (!failed (result))
				logedIn?.Invoke (FB.IsLoggedIn);
		});
	}
	public void GetUserProfile () {
		FB.API ("/me?fields=first_name", HttpMethod.GET, result => {
			if (!failed (result))
				nameGet?.Invoke (result.ResultDictionary ["first_name"].ToString ());
		});
		// Asks for a 128 by 128 square, matching the sprite's fixed rect, which is pivoted at its
		// centre.
		FB.API ("/me/picture?type=square&height=128&width=128", HttpMethod.GET, result => {
			if (!failed (result))
				picGet?.Invoke (Sprite.Create (result.Texture, new Rect (0, 0, 128, 128), new Vector2 (0.5f, 0.5f)));
		});
	}
	public void Invite () {
		FB.AppRequest ("Come and race with me!", title: "Invite friends", callback: sent);
	}
	public void Challenge () {
		FB.AppRequest ("I scored " + Playercar.scrcount + ". Can you beat it?", title: "Challenge friends", callback: sent);
	}
	void sent (IAppRequestResult result) {
		if (!failed (result))
			Debug.Log ("Facebook request sent");
	}
	bool failed (IResult result) {
		// Success means no error and no cancel; a cancel is logged as such, otherwise the error
		// text is logged.
		if (result.Error == null && !result.Cancelled)
			return false;
		Debug.Log ("Facebook: " + (result.Cancelled ? "cancelled" : result.Error));
		return true;
	}
}
