// Stand-in for the Google Mobile Ads SDK: an ad loads at once unless its id is empty or NO_FILL names AdMob.
using System;
using System.Linq;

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

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;
        public event EventHandler AdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId) && !(Environment.GetEnvironmentVariable("NO_FILL") ?? "").Split(',').Contains("AdMob");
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
                AdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
