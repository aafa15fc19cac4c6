// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). No ad network is here: a placeholder
// video is ready once Initialize has been called, and none before; it stays ready after Show, which
// reports the video shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready;

        public static void Initialize(string gameId)
        {
            ready = true;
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
