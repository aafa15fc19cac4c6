// Stand-in for the StartApp SDK (namespace StartApp). No ad network is here: loadAd loads one
// placeholder ad; showAd, or a back press that shows it as the exit ad, uses it up.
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
            adLoaded = true;
            Engine.Report("ad: StartApp ad requested");
        }

        public static void showAd()
        {
            Engine.Report(adLoaded ? "ad: StartApp ad shown" : "ad: StartApp ad not shown, none loaded");
            adLoaded = false;
        }

        // True when an exit ad is shown for the back press.
        public static bool onBackPressed(string gameObjectName)
        {
            if (!adLoaded)
            {
                return false;
            }
            Engine.Report("ad: StartApp exit ad shown");
            adLoaded = false;
            return true;
        }
    }
}
