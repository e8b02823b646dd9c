// Stand-in for Unity Ads: a video plays to its end at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished,
        Failed
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized;
        public static readonly bool isSupported = true;

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = !string.IsNullOrEmpty(gameId);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            bool failed = NoFill.Names("UnityAds");
            Console.WriteLine("Unity Ads video " + placementId + (failed ? " failed" : " shown"));
            // The callback runs at once here; Unity Ads calls it after the ad closes.
            options.resultCallback(failed ? ShowResult.Failed : ShowResult.Finished);
        }
    }
}
