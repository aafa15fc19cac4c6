// Stand-in for the AppLovin SDK. No ad network is here: no interstitial is preloaded unless a test's
// own call sets preloaded; ShowInterstitial reports what it would show.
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
    }

    public static bool IsPreloadedInterstitialVideo()
    {
        return preloaded;
    }

    public static void ShowInterstitial()
    {
        Engine.Report(preloaded ? "ad: AppLovin interstitial shown" : "ad: AppLovin interstitial not shown, none preloaded");
    }
}
