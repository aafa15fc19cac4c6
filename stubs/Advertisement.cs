// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). No ad network is here: no ad is ever
// ready unless a test's own call sets ready; Show reports what it would show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready;

        public static void Initialize(string gameId)
        {
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            Engine.Report(ready ? "ad: Unity Ads video shown" : "ad: Unity Ads video not shown, none ready");
        }
    }
}
