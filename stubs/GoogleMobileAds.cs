// Stand-in for the Google Mobile Ads SDK (AdMob).
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class Ad
    {
        readonly string adUnitId;
        protected bool loaded;

        protected Ad(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Loading finishes at once here; the real SDK loads asynchronously and reports through
            // events.
            loaded = !string.IsNullOrEmpty(adUnitId) && !NoFill.Names("AdMob");
        }
    }

    public class InterstitialAd : Ad
    {
        public event EventHandler AdClosed;

        public InterstitialAd(string adUnitId) : base(adUnitId)
        {
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Console.WriteLine("AdMob interstitial shown");
                // AdClosed fires at once here, not when the user closes the ad.
                AdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId)
        {
        }

        public void Show()
        {
            if (loaded)
            {
                Console.WriteLine("AdMob banner shown");
            }
        }

        public void Hide()
        {
            if (loaded)
            {
                Console.WriteLine("AdMob banner hidden");
            }
        }
    }
}
