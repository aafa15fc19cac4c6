// Stand-in for the StartApp SDK (namespace StartApp). No ad network is here: no ad is loaded unless a
// test's own call sets adLoaded, so a back press is never taken by an exit ad.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static bool adLoaded;

        public static void init()
        {
            Engine.Report("ad: StartApp initialized");
        }

        public static void loadAd()
        {
            Engine.Report("ad: StartApp ad requested");
        }

        public static void showAd()
        {
            Engine.Report(adLoaded ? "ad: StartApp ad shown" : "ad: StartApp ad not shown, none loaded");
        }

        // True when an exit ad is shown for the back press.
        public static bool onBackPressed(string gameObjectName)
        {
            if (adLoaded)
            {
                Engine.Report("ad: StartApp exit ad shown");
            }
            return adLoaded;
        }
    }
}
