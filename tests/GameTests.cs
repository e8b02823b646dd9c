/*
 * xUnit tests drive AdsController and CharacterInputController through the engine stubs, choosing
 * which ad networks fill through the NO_FILL variable and reading results from captured console
 * lines and the PlayerPrefs file. The constructor runs before each test and clears state that the
 * static stubs and the prefs file would otherwise carry over. Launch starts a controller as
 * Program does, and Printed splits the captured output into lines.
 */
using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Use up ads an earlier test left loaded.
        Environment.SetEnvironmentVariable("NO_FILL", "Chartboost,AppLovin");
        // AppLovin is in NO_FILL while draining, since its ShowInterstitial would otherwise show
        // an ad even with none preloaded.
        Chartboost.showInterstitial(CBLocation.Default);
        AppLovin.ShowInterstitial();
        File.Delete("PlayerPrefs.txt");
        // Output is captured only after the draining shows, so their lines never reach Printed.
        Console.SetOut(output);
    }

    static GameObject Launch()
    {
        // Each launch registers a new object under the same name, so GameObject.Find, which
        // AppLovin uses to deliver events, reaches the latest one.
        GameObject game = new GameObject("AdsController");
        AdsController ads = game.AddComponent<AdsController>();
        ads.admobInterstitialID = "interstitial";
        ads.UnityAdsID = "game";
        ads.admobBannerID = "banner";
        game.SendMessage("Start");
        return game;
    }

    static void Send(GameObject game, params string[] messages)
    {
        foreach (string message in messages)
        {
            game.SendMessage(message);
        }
    }

    string[] Printed()
    {
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void AdmobInterstitialComesAtTurnThree()
    {
        GameObject game = Launch();
        for (int turn = 1; turn <= 3; turn++)
        {
            Send(game, "StartAds", "ShowInterstitial");
            // Output is cumulative: empty after turns 1 and 2, and one AdMob line after turn 3.
            // Chartboost and AppLovin stay unfilled from the constructor.
            Assert.Equal(turn == 3 ? "AdMob interstitial shown\n" : "", output.ToString());
        }
        Assert.InRange(PlayerPrefs.GetInt("AdTurn"), 1, 2);
        PlayerPrefs.SetInt("AdTurn", 10);
        game.SendMessage("StartAds");
        Assert.Equal(10, PlayerPrefs.GetInt("AdTurn"));
    }

    [Fact]
    public void LaunchAdComesOnFourthLaunchThenEverySecond()
    {
        Environment.SetEnvironmentVariable("NO_FILL", "");
        for (int launch = 1; launch <= 6; launch++)
        {
            Launch();
            // Expected line counts follow launch / 4 + launch / 6: 0 for launches 1 to 3, 1 for
            // launches 4 and 5, and 2 for launch 6, so ads show on launches 4 and 6.
            Assert.Equal(launch / 4 + launch / 6, Printed().Length);
        }
        Assert.Equal(2, PlayerPrefs.GetInt("LaunchAdTurn"));
        Assert.InRange(PlayerPrefs.GetInt("AdTurn"), 1, 2);
    }

    [Fact]
    public void ChartboostComesBeforeAppLovin()
    {
        Environment.SetEnvironmentVariable("NO_FILL", "");
        GameObject game = Launch();
        game.SendMessage("CacheApplovinInterstitial");
        Environment.SetEnvironmentVariable("NO_FILL", "Chartboost");
        for (int show = 0; show < 2; show++)
        {
            PlayerPrefs.SetInt("AdTurn", 3);
            game.SendMessage("ShowInterstitial");
        }
        Assert.Equal(new[] { "Chartboost interstitial shown", "AppLovin interstitial shown" }, Printed());
        Assert.InRange(PlayerPrefs.GetInt("AdTurn"), 1, 2);
        // A fresh AppLovin load is expected after its show; it fills, because only Chartboost is
        // in NO_FILL.
        Assert.True(AppLovin.HasPreloadedInterstitial());
    }

    [Fact]
    public void RewardVideoPlaysOnceUntilReset()
    {
        GameObject game = Launch();
        Environment.SetEnvironmentVariable("NO_FILL", "UnityAds");
        Send(game, "PlayRewardVideo", "CacheRewardVideo", "PlayRewardVideo");
        Environment.SetEnvironmentVariable("NO_FILL", "");
        Send(game, "PlayRewardVideo", "PlayRewardVideo");
        // Only two video lines are expected from these five sends, and one more after ResetReward.
        Assert.Equal(2, Printed().Length);
        Send(game, "ResetReward", "PlayRewardVideo");
        Assert.Equal(3, Printed().Length);
    }

    [Fact]
    public void BannerShowsOnceRequested()
    {
        GameObject game = Launch();
        Send(game, "BannerShow", "RequestBanner", "BannerShow", "BannerHide");
        Assert.Equal(new[] { "AdMob banner shown", "AdMob banner hidden" }, Printed());
    }

    [Fact]
    public void InputComesFromKeyboardOrOnScreenControls()
    {
        GameObject game = new GameObject("Player");
        game.AddComponent<CharacterInputController>();
        Input.axes["Horizontal"] = 1;
        game.SendMessage("Update");
        Input.axes["Horizontal"] = 0;
        game.SendMessage("Update");
        Assert.Equal(0, CharacterInputController.inputX);
        // lastInputX is expected to keep the last nonzero input, 1, after the axis returns to 0.
        Assert.Equal(1, CharacterInputController.lastInputX);
        PlayerPrefs.SetString("Mobile", "True");
        CrossPlatformInputManager.axes["Vertical"] = -1;
        game.SendMessage("Update");
        Assert.Equal(-1, CharacterInputController.lastInputY);
    }
}
