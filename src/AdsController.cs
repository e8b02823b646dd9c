/*
 * Decides when to show interstitial, banner and rewarded video ads from AdMob, Chartboost,
 * AppLovin and Unity Ads, using counters kept in PlayerPrefs so they survive restarts. Start
 * counts app launches and shows an AppLovin interstitial on launch milestones. StartAds counts
 * gameplay turns and loads AdMob only when no other network has an ad cached. ShowInterstitial
 * then picks the first ready network. Each network's close or display handler re-caches the others
 * and resets the turn counter, which gates the next show.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class AdsController : MonoBehaviour
{
    public string admobInterstitialID;
    public string admobBannerID;
    public string UnityAdsID;

    private InterstitialAd interstitial;
    private BannerView banner;

    // Use this for initialization
    private void Start()
    {
        // Keeps this object across scene loads so the ad state and SDK callbacks stay with one
        // instance.
        DontDestroyOnLoad(this);
        AppLovin.InitializeSdk();
        AppLovin.SetUnityAdListener(gameObject.name);

        CacheChartboostInterstitial();

        IncrementLaunchAdTurn();
        // The counter starts at 0, so the first ad comes on the fourth launch. Resetting to 2 then
        // gives an ad every second launch (3, then 4).
        if(LaunchAdTurn() >= 4)
        {
            ShowApplovinInterstitial();
            ResetLaunchAdTurn();
        }
    }

    public void StartAds()
    {
        IncrementAdTurn();
        
        if(AdTurn() >= 3)
        {
            // AdMob is only a fallback when loading, yet ShowInterstitial tries it first, so a
            // loaded AdMob ad wins over cached ones.
            if(!IsChartboostInterstitialReady() && !IsApplovinInterstitialReady())
            {
                RequestAdmobInterstitial();
            }
        }
    }

    public void ShowInterstitial()
    {
        // Only shows when turn reaches 3. If no network is ready, nothing shows and the counter is
        // not reset.
        if(AdTurn() >= 3)
        {
            if(IsAdmobInterstitialReady())
            {
                ShowAdmobInterstitial();
            }
            else if(IsChartboostInterstitialReady())
            {
                ShowChartboostInterstitial();
            }
            else if(IsApplovinInterstitialReady())
            {
                ShowApplovinInterstitial();
            }
        }
    }

    #region Admob
    private void ShowAdmobInterstitial()
    {
        // Each RequestAdmobInterstitial makes a new InterstitialAd, so the handler is attached to
        // the instance being shown.
        interstitial.AdClosed += onAdmobInterstitialClose;
        interstitial.Show();
    }

    void onAdmobInterstitialClose(object sender, System.EventArgs args)
    {
        if (!IsChartboostInterstitialReady())
        {
            CacheChartboostInterstitial();
        }

        if (!IsApplovinInterstitialReady())
        {
            CacheApplovinInterstitial();
        }

        ResetAdTurn();
    }

    private bool IsAdmobInterstitialReady()
    {
        if (interstitial != null)
        {
            return interstitial.IsLoaded();
        }
        return false;
    }

    public void RequestAdmobInterstitial()
    {
        // Replaces any earlier interstitial object, loaded or not.
        interstitial = new InterstitialAd(admobInterstitialID);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }
    #endregion

    #region Chartboost
    private void CacheChartboostInterstitial()
    {
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    private bool IsChartboostInterstitialReady()
    {
        return ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default);
    }

    private void ShowChartboostInterstitial()
    {
        // Subscribes to didDisplayInterstitial, so this handler runs when the ad is displayed, not
        // when it is closed.
        ChartboostSDK.Chartboost.didDisplayInterstitial += onChartboostInterstitialClose;
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }

    void onChartboostInterstitialClose(ChartboostSDK.CBLocation location)
    {
        if (!IsApplovinInterstitialReady())
        {
            CacheApplovinInterstitial();
        }
        CacheChartboostInterstitial();
        ResetAdTurn();
    }
    #endregion

    #region AppLovin
    private bool IsApplovinInterstitialReady()
    {
        return AppLovin.HasPreloadedInterstitial();
    }

    private void CacheApplovinInterstitial() 
    {
        AppLovin.PreloadInterstitial();
    }

    private void ShowApplovinInterstitial()
    {
        AppLovin.ShowInterstitial();
    }
    private void onAppLovinEventReceived(string ev)
    {
			// Matched with Contains, so any event name holding this text counts, while
			// LOADINTERFAILED below must match exactly.
			if (ev.Contains("DISPLAYEDINTER"))
			{
				if (!IsChartboostInterstitialReady())
				{
					CacheChartboostInterstitial();
				}
				// AppLovin shows, including the launch ad, reset the turn counter only through
				// this event.
				ResetAdTurn();
			}
			// user close video or interstitial
			else if (ev.Contains("HIDDENINTER")) 
			{
				// Preloads the next AppLovin ad once the current one is hidden.
				CacheApplovinInterstitial();
			}
			else if(ev.Contains("LOADEDINTER"))
			{
			    // Interstitial successfully preloaded, you can now call AppLovin.ShowInterstitial() and it will be displayed.
			}
			else if(string.Equals(ev, "LOADINTERFAILED"))
			{
			    // Interstitial failed to preload
			}
    }
    #endregion

    #region Banner
    public void RequestBanner()
    {
        // Each call builds a new bottom banner and loads it. Show and Hide below do nothing until
        // this has run.
        banner = new BannerView(admobBannerID, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest.Builder().Build());
    }

    public void BannerShow()
    {
        if (banner != null)
        {
            banner.Show();
        }
    }

    public void BannerHide()
    {
        if (banner != null)
        {
            banner.Hide();
        }
    }
    #endregion

    #region UnityAds
    public void CacheRewardVideo()
    {
        if (!Advertisement.isInitialized)
        {
            if (Advertisement.isSupported)
            {
                // Initialization is the only caching done here. The false argument turns test mode
                // off.
                Advertisement.Initialize(UnityAdsID, false);
            }
        }
    }

    public void PlayRewardVideo()
    {
        // At most one reward is held: while the flag is Active, no video plays until ResetReward
        // runs.
        if (Advertisement.isInitialized && !RewardActive())
        {
            Advertisement.Show("rewardedVideoZone", new ShowOptions
            {
                resultCallback = result =>
                {
                    if (result == ShowResult.Finished)
                    {
                        // Skipped or failed views grant nothing.
                        SetReward();
                    }
                }
            });
        }
    }

    public bool IsRewardVideoReady()
    {
        if (Advertisement.isInitialized)
        {
            // Reports ready as soon as the SDK is initialized, not whether a video is loaded.
            return true;
        }
        return false;
    }

    public bool RewardActive()
    {
        // A missing key returns an empty string, so a new install starts with no reward.
        if (PlayerPrefs.GetString("Reward") != "Active")
        {
            return false;
        }
        return true;
    }

    public void SetReward()
    {
        PlayerPrefs.SetString("Reward", "Active");
    }

    public void ResetReward()
    {
        PlayerPrefs.SetString("Reward", "Inactive");
    }
    #endregion

    public void IncrementAdTurn()
    {
        int adTurn = PlayerPrefs.GetInt("AdTurn");
        // Caps the stored count at 10.
        if (adTurn < 10)
        {
            adTurn++;
        }
        else
        {
            adTurn = 10;
        }

        PlayerPrefs.SetInt("AdTurn", adTurn);
        Debug.Log(adTurn);
    }

    public int AdTurn()
    {
        return PlayerPrefs.GetInt("AdTurn");
    }

    public static void ResetAdTurn()
    {
        // The int overload excludes the upper bound, so this stores 1 or 2. From 1, two StartAds
        // calls reach 3; from 2, one call does.
        PlayerPrefs.SetInt("AdTurn", Random.Range(1, 3));
    }

    public void IncrementLaunchAdTurn()
    {
        int adTurn = PlayerPrefs.GetInt("LaunchAdTurn");
        if (adTurn < 10)
        {
            adTurn++;
        }
        else
        {
            adTurn = 10;
        }

        PlayerPrefs.SetInt("LaunchAdTurn", adTurn);
        Debug.Log(adTurn);
    }

    private int LaunchAdTurn()
    {
        return PlayerPrefs.GetInt("LaunchAdTurn");
    }

    private void ResetLaunchAdTurn()
    {
        PlayerPrefs.SetInt("LaunchAdTurn", 2);
    }
}
