#if UNITY_ANDROID || UNITY_IPHONE
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	internal interface IBannerClient
	{
		// Ad event fired when the banner ad has been received.
		event EventHandler<EventArgs> OnAdLoaded;
		// Ad event fired when the banner ad has failed to load.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		// Ad event fired when the banner ad is clicked.
		event EventHandler<EventArgs> OnAdOpening;
		// Ad event fired when the user returned from the app after an ad click.
		event EventHandler<EventArgs> OnAdClosed;
		// Ad event fired when the when the ad click caused the user to leave the application.
		event EventHandler<EventArgs> OnAdLeavingApplication;

		// Creates a standard banner with banner size and initial position.
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		// Creates an advanced banner with banner size and custom position.
		void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

		// Loads the banner with the request.
		void LoadAd(AdRequest request);

		// Displays the banner view on the screen..
		void ShowBannerView();

		// Hides the banner from the screen.
		void HideBannerView();

		// Destroys the banner view.
		void DestroyBannerView();

	}
}
#endif
