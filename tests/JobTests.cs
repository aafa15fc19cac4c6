/*
 * xUnit tests that drive the game's scenes through helpers inherited from Play. Each test opens a
 * scene with Host.Open or OpenLevel, then feeds clicks, waits, trigger entries, hits, axes and
 * keys through Do. It checks active objects, banner names, saved PlayerPrefs, the current scene
 * and the report lines the stubs write. Ad SDKs here are stubs, so a shown ad is only a report
 * line such as "ad: StartApp ad shown". Many timed checks wait just short of a delay, assert
 * nothing happened yet, then wait 0.2 more, so the event is pinned to a small window around its
 * delay.
 */
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of ../shared/jobs.md, played as the README plays it.
public class JobTests : Play
{
    /// <summary>
    /// The two static selections are set to 3 and 2 before the menu opens, so the later checks for
    /// 1 and 0 prove that opening the menu resets them rather than finding them unset.
    /// </summary>
    [Fact]
    public void Job01_MenuOpensBehindLoadingScreenThenPlaysMusic()
    {
        MenuController.truckselection = 3;
        MenuController.env_controller = 2;
        Host.Open("Menu");
        Assert.True(On("loading1"));
        Assert.Equal("T_R", Banners());
        // StartApp is initialized and loads its ad while the menu opens; the later back-press and
        // Back_Startapp checks rely on that loaded ad.
        Assert.True(Said("ad: StartApp initialized") && Said("ad: StartApp ad requested"));
        Assert.Equal(1, MenuController.truckselection);
        Assert.Equal(0, MenuController.env_controller);
        // After 3 seconds the loading screen is gone, the AdMob interstitial has been requested, a
        // second banner (T_L) has joined T_R, and the music is playing.
        Do("wait 3");
        Assert.False(On("loading1"));
        Assert.True(Said("ad: AdMob interstitial requested"));
        Assert.Equal("T_L, T_R", Banners());
        Assert.True(Obj("gameplaymusic").GetComponent<AudioSource>().isPlaying);
    }

    /// <summary>
    /// Truck 2 starts locked, so clicking it opens unlock button 1 and leaves the selection at 1;
    /// saving L12 as 12 later lets truck 3 be chosen and hides the lock2 image.
    /// </summary>
    [Fact]
    public void Job02_TruckChoiceSelectsOnlyUnlockedTrucks()
    {
        Host.Open("Menu");
        Do("click MenuController truck2");
        Assert.False(On("selectionbutton"));
        Assert.True(On("unlockbutton1"));
        Assert.Equal(1, MenuController.truckselection);
        Do("click MenuController truck1");
        Assert.True(On("selectionbutton"));
        PlayerPrefs.SetFloat("L12", 12);
        Do("wait 0.1", "click MenuController truck3");
        Assert.Equal(3, MenuController.truckselection);
        Assert.False(Obj("lock2").GetComponent<Image>().enabled);
    }

    /// <summary>
    /// Before any level has been played, the watch-video unlock buttons save nothing and no Unity
    /// Ads line appears at all.
    /// </summary>
    [Fact]
    public void Job03_VideoUnlockWaitsForALevelToInitializeUnityAds()
    {
        Host.Open("Menu");
        Do("click MenuController unlockwatch1", "click MenuController unlockwatch3");
        Assert.Equal(0, PlayerPrefs.GetFloat("L11"));
        Assert.Equal(0, PlayerPrefs.GetFloat("L13"));
        Assert.DoesNotContain(Engine.reports, r => r.StartsWith("ad: Unity Ads"));
        // Playing Level1 for just over 4 seconds and returning to the menu makes the same button
        // show the video, save L11 as 11 and select truck 2.
        Do("click MenuController Level1", "wait 4.1", "click GameController MainMenu", "click MenuController unlockwatch1");
        Assert.True(Said("ad: Unity Ads video shown"));
        Assert.Equal(11, PlayerPrefs.GetFloat("L11"));
        Assert.Equal(2, MenuController.truckselection);
        Assert.False(Obj("lock1").GetComponent<Image>().enabled);
        Do("click MenuController unlockwatch2", "click MenuController unlockwatch3");
        Assert.Equal(12, PlayerPrefs.GetFloat("L12"));
        Assert.Equal(13, PlayerPrefs.GetFloat("L13"));
        Assert.Equal(3, MenuController.truckselection);
    }

    /// <summary>
    /// Snow stays locked, with unlockbutton3 shown, until L13 holds 13; after that it sets
    /// env_controller to 1 and moves from the environment panel to the level menu.
    /// </summary>
    [Fact]
    public void Job04_SnowWaitsForItsUnlockAndEveningReachesTheLevel()
    {
        Host.Open("Menu");
        Do("click MenuController snow");
        Assert.Equal(0, MenuController.env_controller);
        Assert.True(On("unlockbutton3"));
        PlayerPrefs.SetFloat("L13", 13);
        Do("wait 0.1", "click MenuController snow");
        Assert.Equal(1, MenuController.env_controller);
        Assert.True(On("levelmenu") && On("rawimage") && !On("envpanel"));
        // The evening choice carries into the Gameplay scene: its skybox is the material named
        // "eveneing", and e_terror and green_road are active.
        Do("click MenuController evening", "click MenuController Level1", "wait 4.1");
        Assert.Equal("Gameplay", Engine.scene);
        Assert.Equal("eveneing", RenderSettings.skybox.name);
        Assert.True(On("e_terror") && On("green_road"));
    }

    [Fact]
    public void Job05_LevelChoiceTriesTheInterstitialThenLoadsTheLevel()
    {
        Host.Open("Menu");
        // The interstitial is forced ready so the show can be timed. It appears between 2.9 and
        // 3.1 seconds after the level click, while the scene is still Menu, and Gameplay with
        // level7 follows within one more second.
        Admob.Instance().interstitialReady = true;
        Do("click MenuController Level7");
        Assert.Equal(7, LevelController.levelcheck);
        Assert.True(On("loading2"));
        Assert.Equal("T_L, T_R", Banners());
        Do("wait 2.9");
        Assert.False(Said("ad: AdMob interstitial shown"));
        Do("wait 0.2");
        Assert.True(Said("ad: AdMob interstitial shown"));
        Assert.Equal("Menu", Engine.scene);
        Do("wait 1");
        Assert.Equal("Gameplay", Engine.scene);
        Assert.True(On("level7"));
    }

    [Fact]
    public void Job06_MenuExtras()
    {
        Host.Open("Menu");
        // SoundOff sets the listener volume to 0 and SoundOn back to 1. RateUs and Privacy give
        // the two https URLs, and Back_Startapp uses the ad that StartApp loaded at menu start.
        Do("click MenuController SoundOff");
        Assert.Equal(0, AudioListener.volume);
        Do("click MenuController SoundOn", "click MenuController RateUs", "click MenuController Privacy", "click MenuController Back_Startapp");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(2, Engine.reports.FindAll(r => r.StartsWith("open URL https://")).Count);
        Assert.True(Said("ad: StartApp ad shown"));
        // The lock pop-up is shown by the click and hidden again before 0.15 seconds have passed.
        Do("click MenuController LockingPop");
        Assert.True(On("lockimage"));
        Do("wait 0.15");
        Assert.False(On("lockimage"));
        // The banners dictionary maps each banner key to its size and position, as "SmartBanner
        // TOP_LEFT"; after Color_Selection_Ads only T_L is left.
        Do("click MenuController Env_Selection_Ads");
        Assert.Equal("SmartBanner TOP_LEFT", Admob.Instance().banners["T_L"]);
        Assert.Equal("MediumRectangle BOTTOM_LEFT", Admob.Instance().banners["B_L"]);
        Do("click MenuController Color_Selection_Ads");
        Assert.Equal("T_L", Banners());
    }

    [Fact]
    public void Job07_LevelSetupPlacesTheChosenTruckWithItsLoad()
    {
        // With the arguments 4 and 2, the truck_1_ set, level4 and truckele_1_ are active, while
        // the plain truck, apnaele and trailercube_1_ are not.
        OpenLevel(4, 2);
        Assert.True(On("truck_1_") && On("truckcamera_1_") && On("truckcontrol") && On("level4") && On("truckele_1_"));
        Assert.False(On("truck") || On("apnaele") || On("trailercube_1_"));
        // Vector3.ToString prints two decimals, so the placement is compared exactly as "(550.00,
        // 10.30, 595.00)".
        Assert.Equal("(550.00, 10.30, 595.00)", Obj("truck_1_").transform.position.ToString());
        Assert.True(Obj("truck_1_").GetComponent<RCCCarControllerV2>().runEngineAtAwake);
        // The elephant sound is pinned between 4.9 and 5.1 seconds after the level opens.
        Do("wait 4.9");
        Assert.False(Said("sound elephant plays"));
        Do("wait 0.2");
        Assert.True(Said("sound elephant plays"));
        // Staying in the drop parking for 3.1 seconds makes the elephant (apnaele) appear and
        // turns off the truck controls.
        Do("enter Truck_Drop_Parking Player", "wait 3.1");
        Assert.True(On("apnaele"));
        Assert.False(On("truckcontrol"));
    }

    [Fact]
    public void Job08_PickUpTheCowAndCompleteLevel1()
    {
        OpenLevel(1, 1);
        // The cow is not out after 2.9 seconds in the checkpoint, but after 3.1 it is: the truck
        // is kinematic, its engine sound volume is 0, and the view moves to the cow camera with
        // the joystick image on.
        Do("enter Truck_CPoint_True Player", "wait 2.9");
        Assert.False(On("apnicow"));
        Do("wait 0.2");
        Assert.True(Obj("truck").GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(0, Obj("truck").GetComponent<RCCCarControllerV2>().maxEngineSoundVolume);
        Assert.True(On("apnicow") && On("cowcamera") && On("truckanimalcheckpoint") && !On("truckcamera"));
        Assert.True(Obj("joystick").GetComponent<Image>().enabled);
        // One second of full Vertical input moves the cow to (0, 0, 4).
        Do("axis Vertical 1", "wait 1", "axis Vertical 0");
        Assert.Equal("(0.00, 0.00, 4.00)", Obj("apnicow").transform.position.ToString());
        // A pitch of -5 degrees reads back through eulerAngles as 355, because the stub wraps
        // angles into 0 to 360 (-5 + 360 = 355). Three seconds later it must still be 355 to one
        // decimal place.
        Obj("apnicow").transform.rotation = Quaternion.Euler(-5, 0, 0);
        Do("wait 3");
        Assert.Equal(355, Obj("apnicow").transform.eulerAngles.x, 1);
        Assert.True(Said("sound cow plays"));
        // The cow reaching the truck's checkpoint saves L2 as 2 and shows a Unity Ads video; the
        // complete panel follows within 2 seconds and the joystick image is turned off.
        Do("enter truckanimalcheckpoint UserCow");
        Assert.Equal(2, PlayerPrefs.GetFloat("L2"));
        Assert.True(Said("ad: Unity Ads video shown"));
        Do("wait 2");
        Assert.True(On("compltpanel"));
        Assert.False(Obj("joystick").GetComponent<Image>().enabled);
    }

    [Fact]
    public void Job09_DropTheCowAndCompleteLevel2()
    {
        OpenLevel(2, 1);
        // Leaving the drop parking after 1 second and waiting 3 more unloads nothing, so the
        // player must stay inside for the full delay, as the 3.1-second stay that follows does.
        Do("enter Truck_Drop_Parking Player", "wait 1", "leave Truck_Drop_Parking", "wait 3");
        Assert.True(On("Truck_Drop_Parking") && On("truckcow"));
        Do("enter Truck_Drop_Parking Player", "wait 3.1");
        Assert.False(On("Truck_Drop_Parking") || On("truckcow") || On("truckcamera"));
        Assert.True(On("apnicow") && On("cowcamera") && On("animal_drop_point1"));
        // The walking cow starts at the position of the cow model that was in the truck.
        Assert.Equal(Obj("truckcow").transform.position.ToString(), Obj("apnicow").transform.position.ToString());
        // Clearing the reports here ensures the cow sound found next was played during the
        // following 6 seconds, not earlier.
        Engine.reports.Clear();
        Do("wait 6");
        Assert.True(Said("sound cow plays"));
        // Reaching the drop point saves L3 as 3 and shows the rate-us panel at once; the complete
        // panel follows within 2 seconds and the drop point is hidden.
        Do("enter animal_drop_point1 UserCow");
        Assert.Equal(3, PlayerPrefs.GetFloat("L3"));
        Assert.True(On("rate_us_panel"));
        Do("wait 2");
        Assert.True(On("compltpanel"));
        Assert.False(On("animal_drop_point1"));
    }

    [Fact]
    public void Job10_InGameControls()
    {
        OpenLevel(3, 3);
        // Pause stops time (timeScale 0) and shows B_L and T_R. Resume restores 1, and SteeringOn
        // leaves only T_L and turns on steering-wheel control for the level's truck.
        Do("click GameController Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("B_L, T_R", Banners());
        Do("click GameController Resume", "click GameController SteeringOn");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("T_L", Banners());
        Assert.True(Obj("truck_2_").GetComponent<RCCCarControllerV2>().steeringWheelControl);
        Do("click GameController ButtonsOn", "click GameController Rate_Us");
        Assert.False(Obj("truck_2_").GetComponent<RCCCarControllerV2>().steeringWheelControl);
        Assert.Contains(Engine.reports, r => r.StartsWith("open URL"));
        Engine.reports.Clear();
        // Setting the static complete flag directly, then waiting 0.1 seconds, must produce
        // exactly one ad line, not one for each frame.
        GameController.complete = true;
        Do("wait 0.1");
        Assert.Single(Engine.reports, r => r.StartsWith("ad: "));
        // NextLevel from level 3 raises levelcheck to 4 and shows the loading screen; level4 is up
        // after 3.1 seconds, and Restart keeps level 4.
        Do("click GameController NextLevel");
        Assert.True(On("loadingscreen"));
        Assert.Equal(4, LevelController.levelcheck);
        Do("wait 3.1");
        Assert.True(On("level4"));
        Do("click GameController Restart", "wait 0.1");
        Assert.True(On("level4"));
        Assert.Equal(4, LevelController.levelcheck);
        Do("click GameController MainMenu");
        Assert.Equal("Menu", Engine.scene);
    }

    [Fact]
    public void Job11_SplashLoadsTheMainMenuAfter7Seconds()
    {
        // The splash scene switches to MainMen2 between 6.9 and 7.1 seconds after opening.
        Host.Open("Loading");
        Do("wait 6.9");
        Assert.Equal("Loading", Engine.scene);
        Do("wait 0.2");
        Assert.Equal("MainMen2", Engine.scene);
    }

    [Fact]
    public void Job12_MainMenuPansBetweenTheTrucks()
    {
        Host.Open("MainMen2");
        // The truck buttons stay disabled while the camera pans and are enabled again within 4
        // seconds, by which time the camera is within 1 unit of p1.
        Do("click main_menu onClick");
        Assert.True(On("truckPanel") && !On("mainPanel"));
        Assert.False(Obj("button1").GetComponent<Button>().interactable);
        Do("wait 4");
        Assert.True(Obj("button1").GetComponent<Button>().interactable && Obj("button2").GetComponent<Button>().interactable);
        Assert.True(Vector3.Distance(Obj("cam").transform.position, Obj("p1").transform.position) <= 1);
        // onBack saves T as 2 and pans to p2; OnNext then saves T as 1 and pans back to p1.
        Do("click main_menu onBack", "wait 4");
        Assert.Equal(2, PlayerPrefs.GetInt("T"));
        Assert.True(Vector3.Distance(Obj("cam").transform.position, Obj("p2").transform.position) <= 1);
        Do("click main_menu OnNext", "wait 4");
        Assert.Equal(1, PlayerPrefs.GetInt("T"));
        Assert.True(Vector3.Distance(Obj("cam").transform.position, Obj("p1").transform.position) <= 1);
        // onSelect swaps the truck panel for the level panel; RateUs and More each give one URL,
        // two in all.
        Do("click main_menu onSelect", "click main_menu RateUs", "click main_menu More");
        Assert.True(On("levelPanel") && !On("truckPanel"));
        Assert.Equal(2, Engine.reports.FindAll(r => r.StartsWith("open URL")).Count);
    }

    [Fact]
    public void Job13_LevelSelectOpensOnlyUnlockedLevels()
    {
        Host.Open("MainMen2");
        // Level 2 does nothing until Level2 is saved as 1; after a short wait its lock (locks[1])
        // is hidden while locks[0] stays on.
        Do("click LevelsController On2");
        Assert.False(On("loading"));
        PlayerPrefs.SetInt("Level2", 1);
        Do("wait 0.1");
        Assert.False(On("locks[0]"));
        Assert.True(On("locks[1]"));
        // Once Level 2 is open, LevelNo becomes 2 and the mountain scene loads between 6.9 and 7.1
        // seconds after the click.
        Do("click LevelsController On2");
        Assert.Equal(2, LevelsController.LevelNo);
        Assert.True(On("loading"));
        Do("wait 6.9");
        Assert.Equal("MainMen2", Engine.scene);
        Do("wait 0.2");
        Assert.Equal("mountain", Engine.scene);
    }

    [Fact]
    public void Job14_LevelManagerSetsUpTheChosenTruck()
    {
        // The saved truck 2 and LevelNo 5 pick T2 as the camera's car and the zero-based levels[4]
        // (5 - 1). T2 is placed on Pos4 with crates_T2 as its load.
        PlayerPrefs.SetInt("T", 2);
        LevelsController.LevelNo = 5;
        Host.Open("mountain");
        Assert.True(On("T2") && !On("T1"));
        Assert.Equal("T2", Obj("RccMainCamera").GetComponent<RCCCarCamera>().playerCar.name);
        Assert.True(On("levels[4]") && !On("levels[12]"));
        Assert.Equal(Obj("Pos4").transform.position.ToString(), Obj("T2").transform.position.ToString());
        Assert.True(On("crates_T2") && !On("jeep_T2"));
    }

    [Fact]
    public void Job15_FinishUnlocksTheNextLevelAndEndsIt()
    {
        // Passing through the finish zone of level 3 saves Level4 as 1, hides the zone's mesh and
        // shows the troop. The truck at the finish point hides greenBox at once.
        PlayerPrefs.SetInt("T", 1);
        LevelsController.LevelNo = 3;
        Host.Open("mountain");
        Assert.False(Obj("troop").GetComponent<Renderer>().enabled);
        Do("enter finish_zone Player", "leave finish_zone");
        Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
        Assert.False(Obj("finish_zone").GetComponent<MeshRenderer>().enabled);
        Assert.True(On("troop") && Obj("troop").GetComponent<Renderer>().enabled);
        Do("enter T1 finish_point");
        Assert.False(On("greenBox"));
        // The level-done panel opens between 2.9 and 3.1 seconds after the finish, when the game
        // also stops time and mutes the listener; the soldiers object cannot be found by then.
        Do("wait 2.9");
        Assert.False(On("levelDone"));
        Assert.Null(Obj("soldiers"));
        Do("wait 0.2");
        Assert.True(On("levelDone") && !On("rccCanvas"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void Job16_InGameMenus()
    {
        Host.Open("mountain");
        Do("click GUIController OnPause");
        Assert.True(On("pausePanel") && !On("inGamePanel") && !On("RccPanel"));
        Assert.Equal(0, Time.timeScale);
        // Resume restores time and the in-game panel; the level-complete next button shows
        // levelSelect.
        Do("click GUIController OnResume", "click NextLevelAfterLevelComplete onClick");
        Assert.True(On("inGamePanel") && On("levelSelect") && !On("pausePanel"));
        Assert.Equal(1, Time.timeScale);
        // Each of these buttons leaves the mountain scene, so it is reopened before the next one
        // is tried.
        Do("click GUIController OnNext");
        Assert.Equal("MainMen2", Engine.scene);
        Host.Open("mountain");
        Do("click GUIController OnRestart");
        Assert.Equal("MainMen2", Engine.scene);
        Host.Open("mountain");
        Do("click GUIController OnMainMenu");
        Assert.Equal("Loading", Engine.scene);
        Host.Open("mountain");
        Do("click BackHomeAfterLevelComplete onClick");
        Assert.Equal("Loading", Engine.scene);
        Host.Open("mountain");
        Do("click backToMenuFromGame onPress");
        Assert.Equal("MainMen2", Engine.scene);
    }

    [Fact]
    public void Job17_HazardsAndProps()
    {
        PlayerPrefs.SetInt("T", 1);
        Host.Open("mountain");
        // Entering openUp plays its animation, and the truck hitting the soldier removes it. The r
        // renderer's colour changes within half a second.
        Do("enter openUp Player", "hit T1 Soldier");
        Assert.True(Obj("openUp").GetComponent<Animation>().isPlaying);
        Assert.Null(Obj("Soldier"));
        Color first = Obj("r").GetComponent<Renderer>().material.color;
        Do("wait 0.5");
        Assert.NotEqual(first, Obj("r").GetComponent<Renderer>().material.color);
        // The blast leaves T1 with an upward velocity of 16 to three decimals and fire shown; T1
        // is gone within 4 seconds, and Blast becomes active only after one more second.
        Do("enter blast Player");
        Assert.Equal(16, Obj("T1").GetComponent<Rigidbody>().velocity.y, 3);
        Assert.True(On("fire") && !On("rccCanvas"));
        Do("wait 4");
        Assert.Null(Obj("T1"));
        Assert.False(On("Blast"));
        Do("wait 1");
        Assert.True(On("Blast"));
        // With truck 2 saved, falling ends the level at once with time stopped, and T2 is gone
        // within 0.1 seconds.
        PlayerPrefs.SetInt("T", 2);
        Host.Open("mountain");
        Do("enter truckFall Player");
        Assert.True(On("levelDone") && !On("RCCPanel"));
        Assert.Equal(0, Time.timeScale);
        Do("wait 0.1");
        Assert.Null(Obj("T2"));
    }

    [Fact]
    public void Job18_BackShowsTheLoadedExitAdThenQuits()
    {
        Host.Open("Menu");
        // The first back press uses up the loaded StartApp ad as an exit ad instead of quitting.
        // With no ad left, the stub's onBackPressed returns false, so the second press quits.
        Do("key Escape");
        Assert.True(Said("ad: StartApp exit ad shown"));
        Assert.False(Said("quit"));
        Do("key Escape");
        Assert.True(Said("quit"));
        Engine.reports.Clear();
        // The quit button's onQuit quits directly, with no exit ad in between.
        Do("click quit onQuit");
        Assert.True(Said("quit"));
    }
}
