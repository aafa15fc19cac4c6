// Stand-in for the Heyzap SDK (namespace Heyzap). No ad network is here: Fetch makes one placeholder
// interstitial available, and Show reports it shown and uses it up.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int options)
        {
        }
    }

    public static class HZInterstitialAd
    {
        public static bool available;

        public static void Fetch()
        {
            available = true;
        }

        public static bool IsAvailable()
        {
            return available;
        }

        public static void Show()
        {
            Engine.Report(available ? "ad: Heyzap interstitial shown" : "ad: Heyzap interstitial not shown, none available");
            available = false;
        }
    }
}
