/*
 * Contract for an interstitial client: create it for an ad unit ID, load it from an AdRequest,
 * query IsLoaded, show it and destroy it. Events report its load, failure, opening, closing and
 * leaving the app.
 */
using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
