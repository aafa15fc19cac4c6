/*
 * Runs the gameplay scene's session. Awake starts several ad networks and shows a top-left banner,
 * Start applies the menu's environment choice, and the button handlers restart, pause, resume,
 * advance or leave the level. The static complete and failed flags let any script ask for the
 * end-of-level ad flow, and Update uses up each flag once to run the matching ad routine. Every ad
 * routine removes the three named AdMob banner slots before placing new ones. Steering mode goes
 * to whichever of three trucks the menu's truckselection picks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

public class GameController : MonoBehaviour
{
    public GameObject loadingscreen;
    public GameObject truck;
    public GameObject truck_1_;
    public GameObject truck_2_;
    public Material eveneing;
    public GameObject e_terror;
    public GameObject green_road;

    /// <summary>
    /// These are static so other scripts can raise them without a reference; each is cleared after
    /// one use, so one request gives one ad.
    /// </summary>
    public static bool complete;
    public static bool failed;

    void Awake()
    {
        // Runs in Awake so the networks begin fetching before this object's Update can try to show
        // an ad.
        Adinitializtion();
        AudioListener.volume = 1;
        Time.timeScale = 1;
    }

    void Start()
    {
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // A value of 2 picks the evening look, which is the evening skybox plus the two scene
        // objects; any other value keeps the scene as built.
        if (MenuController.env_controller == 2)
        {
            RenderSettings.skybox = eveneing;
            e_terror.SetActive(true);
            green_road.SetActive(true);
        }
        
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Complete wins a tie: if both flags are set in one frame, the complete ads run now and
        // the failed ads run on the next frame.
        if (complete)
        {
            Complete_Panel_Ads();
           
            complete = false;
        }
        else if (failed)
        {
            Failed_Panel_Ads();
            failed = false;
        }
	}

    public void Restart()
    {
        StartCoroutine(LoadingScreen());
        SceneManager.LoadScene(1);
        Time.timeScale = 1;
    }

    public void Pause()
    {
        Pause_Panel_Ads();
        // A timeScale of 0 freezes physics and scaled timers until Resume sets it back to 1.
        Time.timeScale = 0;
    }

    public void Resume()
    {
        Resume_Removal_Ads();
        Time.timeScale = 1;
    }

    public void NextLevel()
    {
        // Only the counter changes; LoadingScreen reloads the same scene index 1 after three
        // seconds.
        LevelController.levelcheck = LevelController.levelcheck + 1;
        StartCoroutine(LoadingScreen());
    }

    public void MainMenu()
    {
        SceneManager.LoadScene("Menu");
    }

    public void SteeringOn()
    {
        // truckselection values 1, 2 and 3 map to truck, truck_1_ and truck_2_, and any other
        // value changes nothing; ButtonsOn mirrors this with false.
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        }

        if (MenuController.truckselection == 2)
        {
            truck_1_.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        }
        if (MenuController.truckselection == 3)
        {
            truck_2_.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        }
    }

    public void ButtonsOn()
    {
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        if (MenuController.truckselection == 2)
        {
            truck_1_.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        if (MenuController.truckselection == 3)
        {
            truck_2_.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
    }
    public void Rate_Us()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.horsefarm.game");

    }

    IEnumerator LoadingScreen()
    {
        loadingscreen.SetActive(true);
        // This wait uses scaled time, so it would not end while timeScale is 0.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene(1);
    }

    public void Adinitializtion()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();

        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

        // Clears all three named banner slots before re-initialising; every ad routine starts its
        // banner step with this same teardown.
        Admob.Instance().removeBanner("T_L");
        Admob.Instance().removeBanner("T_R");
        Admob.Instance().removeBanner("B_L");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "T_L");

    }

    void Complete_Panel_Ads()
    {
        // Interstitial fallback order is Unity Ads, then a preloaded AppLovin video, then an AdMob
        // interstitial, then Heyzap as the last resort.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else if (AppLovin.IsPreloadedInterstitialVideo())
        {
            AppLovin.ShowInterstitial();
        }
        else if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            // Queues the next AdMob interstitial so a later isInterstitialReady check can pass.
            Admob.Instance().loadInterstitial();
        }
        else
        {
            HZInterstitialAd.Show();
        }
        Admob.Instance().removeBanner("T_L");
        Admob.Instance().removeBanner("T_R");
        Admob.Instance().removeBanner("B_L");
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        // End-of-level layout is a medium rectangle at bottom-left and a banner at top-right,
        // shared by the complete, pause and failed routines.
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "B_L");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "T_R");
    }

    void Pause_Panel_Ads()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else if (AppLovin.IsPreloadedInterstitialVideo())
        {
            AppLovin.ShowInterstitial();
        }
        else
        {
            HZInterstitialAd.Show();
        }
        Admob.Instance().removeBanner("T_L");
        Admob.Instance().removeBanner("T_R");
        Admob.Instance().removeBanner("B_L");
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "B_L");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "T_R");
    }

    void Failed_Panel_Ads()
    {
        // The failed screen tries Heyzap first, then Unity Ads, then AppLovin, and never uses the
        // AdMob interstitial.
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        else if(Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            AppLovin.ShowInterstitial();
        }
        Admob.Instance().removeBanner("T_L");
        Admob.Instance().removeBanner("T_R");
        Admob.Instance().removeBanner("B_L");
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "B_L");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "T_R");
    }

    void Resume_Removal_Ads()
    {
        // Puts back the single top-left banner that Awake shows, replacing the panel layout.
        Admob.Instance().removeBanner("T_L");
        Admob.Instance().removeBanner("T_R");
        Admob.Instance().removeBanner("B_L");
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "T_L");
    }
}
