// Stand-in for the Chartboost SDK.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        static bool cached;
        public static event Action<CBLocation> didDisplayInterstitial;

        /// <summary>
        /// This stub caches at once; the real SDK fetches over the network and reports later.
        /// </summary>
        public static void cacheInterstitial(CBLocation location)
        {
            if (!NoFill.Names("Chartboost"))
            {
                cached = true;
            }
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached;
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached)
            {
                cached = false;
                Console.WriteLine("Chartboost interstitial shown");
                didDisplayInterstitial?.Invoke(location);
            }
        }
    }
}
