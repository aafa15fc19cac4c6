// Stand-in for the Heyzap SDK (namespace Heyzap). No ad network is here: no interstitial is available
// unless a test's own call sets available; Show reports what it would show.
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
        }

        public static bool IsAvailable()
        {
            return available;
        }

        public static void Show()
        {
            Engine.Report(available ? "ad: Heyzap interstitial shown" : "ad: Heyzap interstitial not shown, none available");
        }
    }
}
