using admob;
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the start (Host) on the scenes it builds, from a new install: no saved
// progress, no ad asked for yet, the statics as a fresh run has them.
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Engine.reporter = null;
        Engine.reports.Clear();
        LevelController.levelcheck = 0;
        LevelsController.LevelNo = 0;
        MenuController.truckselection = 0;
        MenuController.unlockwatch_1 = 0;
        MenuController.unlockwatch_2 = 0;
        MenuController.unlockwatch_3 = 0;
        MenuController.env_controller = 0;
        GameController.complete = false;
        GameController.failed = false;
        Advertisement.ready = false;
        HZInterstitialAd.available = false;
        AppLovin.preloaded = false;
        Admob.Instance().interstitialReady = false;
        StartAppWrapper.adLoaded = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        RenderSettings.skybox = null;
        CrossPlatformInputManager.SetAxis("Vertical", 0);
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
    }

    // Opens the gameplay scene as the menu leaves it for a level and a truck.
    protected static void OpenLevel(float level, float truck)
    {
        LevelController.levelcheck = level;
        MenuController.truckselection = truck;
        Host.Open("Gameplay");
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Host.Do(line);
        }
    }

    protected static GameObject Obj(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }

    protected static bool On(string name)
    {
        return Obj(name).activeSelf;
    }

    protected static bool Said(string line)
    {
        return Engine.reports.Contains(line);
    }

    protected static string Banners()
    {
        return string.Join(", ", Admob.Instance().banners.Keys);
    }
}
