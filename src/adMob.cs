/*
 * Keeps its object alive across scene loads, requests a rewarded video ad from the shared Google
 * Mobile Ads instance on start, and plays it when showAd is called.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adMob : MonoBehaviour
{
    public RewardBasedVideoAd videoAd;
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        videoAd = RewardBasedVideoAd.Instance;

        AdRequest request = new AdRequest.Builder().Build();
        videoAd.LoadAd(request, "YOUR_REWARDED_AD_UNIT_ID");
    }
    void update() { }
    public void showAd()
    {
        videoAd.Show();
    }
}
