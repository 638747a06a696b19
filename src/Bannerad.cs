using UnityEngine;
using GoogleMobileAds.Api;
public class Bannerad : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Persists across scene loads; each requestbanner call creates and loads a new top banner.
		DontDestroyOnLoad (this);
		requestbanner ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void requestbanner() {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        BannerView bannerview = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest create = new AdRequest.Builder().Build();
        bannerview.LoadAd(create);
    }
}
