// Stand-in for the mobile ad plug-in (GoogleMobileAds.Api) and its sample class GoogleMobileAdsDemoScript.
// No ad service and no network: a requested banner raises AdLoaded one frame later; Show() and
// ShowInterstitial() write a line saying what is shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        internal void LoadAd() => EngineHost.Later(() => AdLoaded?.Invoke(this, EventArgs.Empty));

        public void Show() => Console.WriteLine("Ad: banner shown");
    }
}

public class GoogleMobileAdsDemoScript
{
    public GoogleMobileAds.Api.BannerView bannerView;
    bool interstitialRequested;

    public void RequestBanner()
    {
        bannerView = new GoogleMobileAds.Api.BannerView();
        bannerView.LoadAd();
    }

    public void RequestInterstitial() => interstitialRequested = true;

    public void ShowInterstitial() =>
        Console.WriteLine(interstitialRequested ? "Ad: interstitial shown" : "Ad: interstitial is not ready yet");
}
