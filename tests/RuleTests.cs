/*
 * Checks the gameplay rules one script at a time by opening a scene through Host, setting statics
 * or saved keys, feeding scripted lines (enter, leave, wait, axis, click) and then reading object
 * active flags, positions, PlayerPrefs values and the Engine report log. Set turns a truck number
 * into the name suffix that each truck's own copies of objects carry, and Board and Park wrap the
 * trigger-and-wait sequences that load animals and stop at zones. Every test starts from the reset
 * state built by the Play constructor, and the order of lines inside a test is the order the game
 * must meet them in.
 */
using System;
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The rules and branches the jobs rest on, grouped by script.
public class RuleTests : Play
{
    static readonly string[] riders = { "cow", "ele", "boar", "fox", "lion", "bear", "zebra", "goat" };
    static readonly string[] onFoot = { "apnicow", "apnaele", "apnaboar", "apnifox", "apnalion", "apnabear", "apnazebra", "apnaele2", "apnigoat" };

    static string Set(int truck)
    {
        // Truck 1 uses unsuffixed names, and later trucks count from one, so truck 3 gives "_2_"
        // and its body is "truck_2_".
        return truck == 1 ? "" : "_" + (truck - 1) + "_";
    }

    static void Board(string checkpoint, string tag)
    {
        // Fails early if no object carries the tag, so a boarding step can't silently pass with
        // nothing to board.
        Assert.NotNull(GameObject.FindGameObjectWithTag(tag));
        // The checkpoint is entered with the tagged object, held for 2.1 seconds, then left.
        Do("enter " + checkpoint + " " + tag, "wait 2.1", "leave " + checkpoint);
    }

    static void Park(string zone)
    {
        // The Player stays inside the zone for 3.1 seconds before leaving.
        Do("enter " + zone + " Player", "wait 3.1", "leave " + zone);
    }

    [Theory]
    [InlineData(1, 1, "54 2.84 449 46", "")]
    [InlineData(2, 2, "75 9 630 90", "cow")]
    [InlineData(3, 3, "455 4.2 660 90", "")]
    [InlineData(4, 1, "550 10.3 595 58", "ele")]
    [InlineData(5, 2, "521 14.3 473 62.96", "")]
    [InlineData(6, 3, "650 12.3 282 265", "boar fox")]
    [InlineData(7, 1, "257.7 19.7 216.6 266", "")]
    [InlineData(8, 2, "128.8 14.9 50.9 90", "lion bear zebra")]
    [InlineData(9, 3, "638.7 2.3 62.6 90", "")]
    [InlineData(10, 1, "540 10 593 237", "")]
    public void LevelControllerPlacesTheChosenTruckAndLoadsTheLevelsAnimals(int level, int truck, string pose, string load)
    {
        OpenLevel(level, truck);
        string set = Set(truck);
        // The pose string holds x, y and z, then the yaw in degrees.
        float[] p = pose.Split(' ').Select(float.Parse).ToArray();
        Transform t = Obj("truck" + set).transform;
        // Position counts as correct when the distance rounds to zero at three decimals.
        Assert.Equal(0, Vector3.Distance(new Vector3(p[0], p[1], p[2]), t.position), 3);
        Assert.Equal(p[3], t.eulerAngles.y, 2);
        for (int n = 1; n <= 3; n++)
        {
            // Only the chosen truck is active, for example truck 2 leaves "truck" and "truck_2_"
            // off.
            Assert.Equal(n == truck, On("truck" + Set(n)));
        }
        Assert.True(On("truckcamera" + set) && On("truckcontrol"));
        // The trailer cube appears only on level 1.
        Assert.Equal(level == 1, On("trailercube" + set));
        for (int n = 1; n <= 10; n++)
        {
            Assert.Equal(n == level, On("level" + n));
        }
        foreach (string rider in riders)
        {
            // An empty load splits to a single empty entry, so no rider is expected on that truck.
            Assert.Equal(load.Split(' ').Contains(rider), On("truck" + rider + set));
        }
        // The joystick image starts disabled on every level tried.
        Assert.False(Obj("joystick").GetComponent<Image>().enabled);
    }

    [Theory]
    [InlineData(1, 1, "apnicow", "cowcamera")]
    [InlineData(3, 2, "apnaele", "elecamera")]
    [InlineData(5, 3, "apnaboar", "boarcamera")]
    [InlineData(7, 1, "apnalion", "lioncamera")]
    [InlineData(9, 2, "apnaele2", "ele2camera")]
    [InlineData(10, 3, "apnigoat", "goatcamera")]
    [InlineData(2, 1, null, null)]
    public void CheckpointHandsOnlyPickUpLevelsToTheirAnimal(int level, int truck, string animal, string camera)
    {
        OpenLevel(level, truck);
        string set = Set(truck);
        // The truck is held in the pickup checkpoint for 3.1 seconds without leaving.
        Do("enter Truck_CPoint_True Player", "wait 3.1");
        // In every case the checkpoint and the truck controls end up off.
        Assert.False(On("Truck_CPoint_True") || On("truckcontrol"));
        foreach (string a in onFoot)
        {
            Assert.Equal(a == animal, On(a));
        }
        // Level 2 has no animal: the truck stays non-kinematic, its camera stays on and no on-foot
        // animal appears.
        Assert.Equal(animal != null, On("truckanimalcheckpoint" + set));
        Assert.Equal(animal != null, Obj("truck" + set).GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(animal == null, On("truckcamera" + set));
        Assert.True(animal == null || On(camera));
    }

    [Theory]
    [InlineData(1, "UserCow", "", "L2")]
    [InlineData(3, "Userele", "", "L4")]
    [InlineData(5, "Userboar Userfox", "truckboar", "L6")]
    [InlineData(7, "Userlion Userzebra Userbear", "trucklion truckzebra", "L8")]
    [InlineData(9, "Userele2 Userboar Userfox", "truckele truckboar truckfox dropping_9_1 truckcamera", null)]
    [InlineData(10, "Usergoat", "truckgoat dropping_10_1 truckcamera", null)]
    public void AnimalsBoardInTheirLevelsOrder(int level, string tags, string onAfter, string key)
    {
        OpenLevel(level, 1);
        Do("enter Truck_CPoint_True Player", "wait 3.1");
        foreach (string tag in tags.Split(' '))
        {
            // Levels 9 and 10 pass a null key, so the check falls back to L2 staying 0 throughout.
            Assert.Equal(0, PlayerPrefs.GetFloat(key ?? "L2"));
            Board("truckanimalcheckpoint", tag);
        }
        // RemoveEmptyEntries makes an empty list check nothing.
        foreach (string name in onAfter.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Assert.True(On(name));
        }
        // A null key marks levels that go on to a drop phase instead of completing here.
        Assert.Equal(key != null, On("compltpanel"));
        // The key stores the next level number, so level 1 saves L2 as 2.
        Assert.True(key == null || PlayerPrefs.GetFloat(key) == level + 1);
        Assert.False(On("truckanimalcheckpoint"));
    }

    [Theory]
    [InlineData(2, "animal_drop_point1", "UserCow", "L3")]
    [InlineData(4, "animal_drop_point2", "Userele", "L5")]
    [InlineData(6, "animal_drop_point3", "Userfox Userboar", "L7")]
    [InlineData(8, "animal_drop_point4", "Userbear Userzebra Userlion", "L9")]
    public void AnimalsLeaveInTheirLevelsOrder(int level, string point, string tags, string key)
    {
        OpenLevel(level, 2);
        // The truck must park before any animal can leave.
        Park("Truck_Drop_Parking");
        foreach (string tag in tags.Split(' '))
        {
            // Until the last animal in the list leaves, the key stays 0 and the complete panel
            // stays hidden.
            Assert.Equal(0, PlayerPrefs.GetFloat(key));
            Assert.False(On("compltpanel"));
            Board(point, tag);
        }
        Assert.Equal(level + 1, PlayerPrefs.GetFloat(key));
        Assert.True(On("compltpanel"));
    }

    [Fact]
    public void Level9RunsThreeAnimalsInAndTwoDropZonesOut()
    {
        OpenLevel(9, 2);
        Do("enter Truck_CPoint_True Player", "wait 3.1");
        Board("truckanimalcheckpoint_1_", "Userele2");
        Board("truckanimalcheckpoint_1_", "Userboar");
        Board("truckanimalcheckpoint_1_", "Userfox");
        // Truck 2 is used, so the animals ride on the "_1_" copies and the unsuffixed fox stays
        // off.
        Assert.True(On("truckfox_1_") && On("dropping_9_1") && !On("truckfox"));
        // Engine sound volume is 1 once all three animals are aboard.
        Assert.Equal(1, Obj("truck_1_").GetComponent<RCCCarControllerV2>().maxEngineSoundVolume);
        Park("dropping_9_1");
        Assert.False(On("truckele_1_"));
        // Each on-foot animal appears at the spot where its riding copy sat.
        Assert.Equal(Obj("truckele_1_").transform.position.ToString(), Obj("apnaele2").transform.position.ToString());
        Board("animal_drop_point_5_1", "Userele2");
        Assert.True(On("cageele") && !On("truckboar_1_"));
        Assert.Equal(Obj("truckboar_1_").transform.position.ToString(), Obj("apnaboar").transform.position.ToString());
        Board("animal_drop_point_5_1", "Userboar");
        // After two animals leave at the first zone, the second zone and its sign take over and
        // the truck can be driven again.
        Assert.True(On("dropping_9_2") && On("sign_9_2") && !On("sign_9_1") && On("truckcontrol"));
        // L10 remains unset until the fox leaves at the second zone.
        Assert.Equal(0, PlayerPrefs.GetFloat("L10"));
        Park("dropping_9_2");
        Assert.Equal(Obj("truckfox_1_").transform.position.ToString(), Obj("apnifox").transform.position.ToString());
        Board("animal_drop_point_5_2", "Userfox");
        // L10 is saved as 10 only after the last animal leaves.
        Assert.Equal(10, PlayerPrefs.GetFloat("L10"));
        Assert.True(On("compltpanel"));
    }

    [Fact]
    public void Level10TakesTheGoatOutThenTheCow()
    {
        OpenLevel(10, 2);
        Do("enter Truck_CPoint_True Player", "wait 3.1");
        Board("truckanimalcheckpoint_1_", "Usergoat");
        Park("dropping_10_1");
        Assert.Equal(Obj("truckgoat_1_").transform.position.ToString(), Obj("apnigoat").transform.position.ToString());
        Board("animal_drop_point_6_1", "Usergoat");
        // Dropping the goat brings the cow out on foot at the pickup checkpoint.
        Assert.True(On("apnicow") && On("truckanimalcheckpoint_1_") && !On("apnigoat"));
        // After six more seconds, the cow's sound is logged.
        Do("wait 6");
        Assert.True(Said("sound cow plays"));
        Board("truckanimalcheckpoint_1_", "UserCow");
        Assert.True(On("truckcow_1_") && On("dropping_10_2"));
        Park("dropping_10_2");
        // The cow must leave at the second zone before the level completes.
        Assert.False(On("compltpanel"));
        Board("animal_drop_point_6_2", "UserCow");
        Assert.True(On("compltpanel"));
    }

    [Fact]
    public void AnimalsLeaveAtTheirRidingPlacesAndTheZoneUnloadsOnce()
    {
        OpenLevel(8, 2);
        Vector3 place = Obj("truckbear_1_").transform.position;
        // The zone is entered but never left, so the truck is still inside it when driven.
        Do("enter Truck_Drop_Parking Player", "wait 3.1");
        Assert.Equal(place.ToString(), Obj("apnabear").transform.position.ToString());
        // The Vertical axis is held at 1 for one second, then released, followed by a four-second
        // wait.
        Do("axis Vertical 1", "wait 1", "axis Vertical 0", "wait 4");
        // The on-foot bear ends exactly 4 units from the spot where it appeared.
        Assert.Equal(4, Vector3.Distance(place, Obj("apnabear").transform.position), 3);
        Board("animal_drop_point4", "Userbear");
        // The next animals still appear at their own riding spots.
        Assert.Equal(Obj("truckzebra_1_").transform.position.ToString(), Obj("apnazebra").transform.position.ToString());
        Board("animal_drop_point4", "Userzebra");
        Assert.Equal(Obj("trucklion_1_").transform.position.ToString(), Obj("apnalion").transform.position.ToString());
    }

    [Theory]
    [InlineData("complete", "unity applovin admob heyzap", "ad: Unity Ads video shown")]
    [InlineData("complete", "applovin admob heyzap", "ad: AppLovin interstitial shown")]
    [InlineData("complete", "admob heyzap", "ad: AdMob interstitial shown|ad: AdMob interstitial requested")]
    [InlineData("complete", "", "ad: Heyzap interstitial not shown, none available")]
    [InlineData("failed", "heyzap unity", "ad: Heyzap interstitial shown")]
    [InlineData("failed", "unity applovin", "ad: Unity Ads video shown")]
    [InlineData("failed", "", "ad: AppLovin interstitial not shown, none preloaded")]
    [InlineData("pause", "unity", "ad: Unity Ads video shown")]
    [InlineData("pause", "applovin heyzap", "ad: AppLovin interstitial shown")]
    [InlineData("pause", "admob", "ad: Heyzap interstitial not shown, none available")]
    public void GameControllerAdRoundsFollowTheirOrder(string round, string ready, string shown)
    {
        OpenLevel(1, 1);
        // Each ad network's ready flag is set from the word list, so "" leaves all four unready.
        Advertisement.ready = ready.Contains("unity");
        AppLovin.preloaded = ready.Contains("applovin");
        Admob.Instance().interstitialReady = ready.Contains("admob");
        HZInterstitialAd.available = ready.Contains("heyzap");
        // Reports are cleared after the level opens, so only the lines from this round are
        // compared.
        Engine.reports.Clear();
        GameController.complete = round == "complete";
        GameController.failed = round == "failed";
        // The pause round is started by a click, while the complete and failed rounds need only
        // the flags and a short wait.
        Do(round == "pause" ? "click GameController Pause" : "wait 0.1");
        // The "ad: " lines must match the expected list in order, with "|" separating lines.
        // Complete tries Unity, then AppLovin, then AdMob, then Heyzap. Failed tries Heyzap, then
        // Unity, then AppLovin. Pause tries Unity, then AppLovin, then Heyzap, and skips AdMob
        // even when it is ready.
        Assert.Equal(shown.Split('|'), Engine.reports.Where(r => r.StartsWith("ad: ")));
        // After any round, the banner keys are B_L and T_R.
        Assert.Equal("B_L, T_R", Banners());
        Assert.False(GameController.complete || GameController.failed);
    }

    [Fact]
    public void GameControllerTakesCompleteBeforeFailedOneFrameApart()
    {
        OpenLevel(1, 1);
        // With both flags set, the first 1/64-second wait clears complete but leaves failed, and
        // the second wait clears failed.
        GameController.complete = true;
        GameController.failed = true;
        Do("wait 0.015625");
        Assert.True(GameController.failed && !GameController.complete);
        Do("wait 0.015625");
        Assert.False(GameController.failed);
    }

    [Theory]
    [InlineData(2, "unlocking2")]
    [InlineData(3, "unlocking3")]
    [InlineData(4, "unlocking4")]
    [InlineData(5, "unlocking5")]
    [InlineData(6, "unlocking6")]
    [InlineData(7, "unlocking7")]
    [InlineData(8, "unlocking8")]
    [InlineData(9, "unlocking9")]
    [InlineData(10, "unlcoking10")]
    public void MenuLiftsOnlyTheOverlayOfTheSavedLevelKey(int level, string overlay)
    {
        // The level 10 overlay name is spelled this way in the scene, so it has to stay as it
        // stands.
        string[] overlays = { "unlocking2", "unlocking3", "unlocking4", "unlocking5", "unlocking6", "unlocking7", "unlocking8", "unlocking9", "unlcoking10" };
        Host.Open("Menu");
        // A saved value one below the level keeps the overlay: L4 = 3 leaves unlocking4 on, while
        // L4 = 4 lifts it and no other.
        PlayerPrefs.SetFloat("L" + level, level - 1);
        Do("wait 0.1");
        Assert.True(On(overlay));
        PlayerPrefs.SetFloat("L" + level, level);
        Do("wait 0.1");
        foreach (string o in overlays)
        {
            Assert.Equal(o != overlay, On(o));
        }
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    [InlineData(12)]
    [InlineData(13)]
    [InlineData(14)]
    [InlineData(15)]
    public void LevelSelectOpensALevelOnlyOnceItsKeyIsSaved(int level)
    {
        Host.Open("MainMen2");
        // Clicking before the key is saved leaves LevelNo at 0 and the loading screen hidden.
        Do("click LevelsController On" + level);
        Assert.Equal(0, LevelsController.LevelNo);
        Assert.False(On("loading"));
        PlayerPrefs.SetInt("Level" + level, 1);
        Do("click LevelsController On" + level);
        Assert.Equal(level, LevelsController.LevelNo);
        Assert.True(On("loading"));
        for (int i = 0; i < 14; i++)
        {
            // Lock indexes start at level 2, so level 2 clears locks[0] and level 15 clears
            // locks[13].
            Assert.Equal(i != level - 2, On("locks[" + i + "]"));
        }
    }

    [Theory]
    [InlineData(1, 12, "Pos12", "jeep")]
    [InlineData(2, 14, "Pos14", "stonebags")]
    [InlineData(3, 2, "Pos2", "stonebags")]
    [InlineData(4, 3, "Pos3", "tank")]
    [InlineData(5, 4, "Pos4", "crates")]
    [InlineData(6, 5, "Pos5", "tank")]
    [InlineData(7, 6, "Pos6", "container")]
    [InlineData(8, 7, "Pos7", "ammo")]
    [InlineData(9, 8, "Pos8", "jeep")]
    [InlineData(10, 9, "Pos9", "container")]
    [InlineData(11, 10, "Pos10", "missile")]
    [InlineData(12, 11, "Pos11", "stonebags")]
    [InlineData(13, 0, "Pos1", "tank")]
    [InlineData(14, 13, "Pos13", "tank")]
    [InlineData(15, 1, "Poslevel15", "stonebags")]
    public void LevelManagerShowsTheLevelsRootMarkerAndCargo(int level, int root, string marker, string cargo)
    {
        // T is saved as 1 before the scene opens.
        PlayerPrefs.SetInt("T", 1);
        LevelsController.LevelNo = level;
        Host.Open("mountain");
        for (int i = 0; i < 15; i++)
        {
            // The mapping from level to root is not in order: level 1 uses root 12, and level 13
            // uses root 0.
            Assert.Equal(i == root, On("levels[" + i + "]"));
        }
        // T1 takes both the position and the rotation of the level's marker.
        Assert.Equal(Obj(marker).transform.position.ToString(), Obj("T1").transform.position.ToString());
        Assert.Equal(Obj(marker).transform.eulerAngles.ToString(), Obj("T1").transform.eulerAngles.ToString());
        foreach (string item in new[] { "jeep", "missile", "tank", "crates", "stonebags", "container", "ammo" })
        {
            Assert.Equal(item == cargo, On(item));
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    [InlineData(12)]
    [InlineData(13)]
    [InlineData(14)]
    [InlineData(15)]
    public void FinishZoneUnlocksOnlyTheNextLevelForAPlayer(int level)
    {
        PlayerPrefs.SetInt("T", 1);
        LevelsController.LevelNo = level;
        Host.Open("mountain");
        // A non-Player tag entering the finish zone writes no Level key.
        Do("enter finish_zone Soldier");
        Assert.DoesNotContain(Engine.reports, r => r.StartsWith("PlayerPrefs Level"));
        Do("enter finish_zone Player");
        for (int n = 2; n <= 16; n++)
        {
            // Only Level(level+1) becomes 1, so level 3 sets Level4. Level 15 sets none of Level2
            // to Level16.
            Assert.Equal(n == level + 1 && level < 15 ? 1 : 0, PlayerPrefs.GetInt("Level" + n));
        }
    }
}
