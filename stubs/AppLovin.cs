// Stand-in for the AppLovin SDK. No ad network is here: PreloadInterstitial preloads one placeholder
// interstitial, and ShowInterstitial reports it shown and uses it up.
using UnityEngine;

public static class AppLovin
{
    public static bool preloaded;

    public static void SetSdkKey(string sdkKey)
    {
    }

    public static void InitializeSdk()
    {
    }

    public static void PreloadInterstitial()
    {
        preloaded = true;
    }

    public static bool IsPreloadedInterstitialVideo()
    {
        return preloaded;
    }

    public static void ShowInterstitial()
    {
        Engine.Report(preloaded ? "ad: AppLovin interstitial shown" : "ad: AppLovin interstitial not shown, none preloaded");
        preloaded = false;
    }
}
