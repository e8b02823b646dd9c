// Stand-in for the AppLovin SDK: its events reach the listener object.
using System;
using UnityEngine;

public static class AppLovin
{
    static string listener;
    static bool preloaded;

    static void Send(string ev)
    {
        GameObject.Find(listener).SendMessage("onAppLovinEventReceived", ev);
    }

    /// <summary>
    /// This stub's InitializeSdk does nothing; the real SDK initializes itself here.
    /// </summary>
    public static void InitializeSdk()
    {
    }

    public static void SetUnityAdListener(string gameObjectName)
    {
        listener = gameObjectName;
    }

    public static void PreloadInterstitial()
    {
        preloaded = !NoFill.Names("AppLovin");
        Send(preloaded ? "LOADEDINTER" : "LOADINTERFAILED");
    }

    public static bool HasPreloadedInterstitial()
    {
        return preloaded;
    }

    public static void ShowInterstitial()
    {
        if (preloaded || !NoFill.Names("AppLovin"))
        {
            preloaded = false;
            Console.WriteLine("AppLovin interstitial shown");
            Send("DISPLAYEDINTER");
            Send("HIDDENINTER");
        }
    }
}
