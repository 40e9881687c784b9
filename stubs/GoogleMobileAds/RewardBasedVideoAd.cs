// Stand-in for the ad service's plug-in (GoogleMobileAds): a rewarded video ad that is ready once
// loaded and, when shown, plays to the end and rewards the player. No ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        bool loaded;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("ad plays to the end");
            OnAdRewarded?.Invoke(this, new Reward());
        }
    }

    public class Reward : EventArgs { }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
