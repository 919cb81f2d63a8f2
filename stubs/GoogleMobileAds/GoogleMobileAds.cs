// Stand-in for the Google Mobile Ads SDK: requesting and loading ads shows nothing, and no ad is
// ever shown, so no event fires by itself.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        public void Hide() { }
    }

    public class InterstitialAd
    {
        public InterstitialAd(string adUnitId) { }

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request) { }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId) { }
    }
}

namespace GoogleMobileAds.Common
{
    /// <summary>Nothing of this namespace is called; it holds the callers' using.</summary>
    public static class Placeholder { }
}
