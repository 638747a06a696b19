// Stands in for the Google Mobile Ads plug-in (GoogleMobileAds), an ad service that can't be had
// here: a banner that shows blank, saying its unit id and position when it loads.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        readonly IBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { client.CreateBannerView(adUnitId, adSize, position); }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }
    }
}

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal class BannerClient : IBannerClient
    {
        string unit, place;

        public event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// These handlers are dropped, so these events never fire here; the plug-in raises them.
        /// </summary>
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
        public event EventHandler<EventArgs> OnAdOpening { add { } remove { } }
        public event EventHandler<EventArgs> OnAdClosed { add { } remove { } }
        public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            unit = adUnitId;
            place = position.ToString();
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            unit = adUnitId;
            place = x + "," + y;
        }

        public void LoadAd(AdRequest request)
        {
            // Loading shows the banner at once and always succeeds; the plug-in fetches an ad over
            // the network and can fail.
            ShowBannerView();
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowBannerView() { Console.WriteLine("(banner ad " + unit + " shown at " + place + ")"); }
        public void HideBannerView() { Console.WriteLine("(banner ad " + unit + " hidden)"); }
        public void DestroyBannerView() { Console.WriteLine("(banner ad " + unit + " removed)"); }
    }
}
