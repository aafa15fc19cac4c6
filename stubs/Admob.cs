// Stand-in for the AdMob plugin (namespace admob). No ad network is here: banners are only kept by
// name; loadInterstitial makes one placeholder interstitial ready, and showInterstitial uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public enum AdPosition
    {
        TOP_LEFT,
        TOP_RIGHT,
        BOTTOM_LEFT
    }

    public sealed class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        // The banners shown, by name: size and position.
        public readonly SortedDictionary<string, string> banners = new SortedDictionary<string, string>();
        public bool interstitialReady;

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners[instanceName] = size + " " + position;
        }

        public void removeBanner(string instanceName)
        {
            banners.Remove(instanceName);
        }

        public void loadInterstitial()
        {
            // Ready at once in this stub; the real plugin fetches an interstitial over the network
            // and reports it ready only after it has loaded.
            interstitialReady = true;
            Engine.Report("ad: AdMob interstitial requested");
        }

        public bool isInterstitialReady()
        {
            return interstitialReady;
        }

        public void showInterstitial()
        {
            Engine.Report(interstitialReady ? "ad: AdMob interstitial shown" : "ad: AdMob interstitial not shown, none ready");
            interstitialReady = false;
        }
    }
}
