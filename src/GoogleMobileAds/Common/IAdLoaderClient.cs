/*
 * Contract for loading ads from an AdRequest, reporting a failure or a loaded custom native
 * template ad through events.
 */
using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
