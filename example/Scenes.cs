// The game's scenes, built in code as their inspector would fill them: each script on its object,
// every public field of an engine type pointed at the scene's object of that name (one object per
// name, shared by all scripts), and each object opening as a player sees the scene open.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Where two scripts name one object differently, the second name points at the first; a _1_ or
    // _2_ suffix carries over, unless the name with its suffix is listed (one truckcontrol for all
    // three trucks).
    static readonly Dictionary<string, string> alias = new Dictionary<string, string>
    {
        { "usercow", "apnicow" }, { "userele", "apnaele" }, { "userboar", "apnaboar" }, { "userlion", "apnalion" },
        { "userzebra", "apnazebra" }, { "userele2", "apnaele2" }, { "usergoat", "apnigoat" }, { "apnafox", "apnifox" },
        { "usercowposition", "apnicow" }, { "usereleposition", "apnaele" }, { "userboarposition", "apnaboar" },
        { "userfoxposition", "apnifox" }, { "userlionposition", "apnalion" }, { "userbearposition", "apnabear" },
        { "userzebraposition", "apnazebra" }, { "userele2position", "apnaele2" }, { "usergoatposition", "apnigoat" },
        { "joysktick", "joystick" }, { "truckanimalcheck", "truckanimalcheckpoint" }, { "truckele2", "truckele" },
        { "truckbea", "truckbear" }, { "player", "T1" }, { "player2", "T2" }, { "Player", "T1" },
        { "MainCam", "RccMainCamera" }, { "mainCam", "RccMainCamera" }, { "truckOut", "point_drop" },
        { "controlsOff", "rccCanvas" }, { "levelSelectiion", "levelSelect" },
        { "truckcontrol_1_", "truckcontrol" }, { "truckcontrol_2_", "truckcontrol" }
    };

    // Objects the scripts switch on later open hidden.
    static readonly Regex hiddenNames = new Regex("^(truck[a-z0-9]*(_[12]_)?|apn.*|cage.*|dropping.*|animal_drop.*|level[0-9]+|unlockbutton.|.*camera(_[12]_)?|loading[0-9]|loadingscreen|lockimage|levelmenu|rawimage|e_terror|green_road|compltpanel|rate_us_panel|sign_9_2|levelDone|gameOverPanel|explosion)$");
    /// <summary>
    /// Each GameObject[] field gets as many objects as its name lists here, each named with an
    /// index: locks gives locks[0] to locks[13]. Every GameObject[] field must be listed here, or
    /// the lookup in Script throws KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int> { { "levels", 15 }, { "locks", 14 } };
    /// <summary>
    /// The order sets each rider's place along the truck at z = -2 - i: fox, at index 3, rides at z
    /// -5 as truckfox, truckfox_1_ or truckfox_2_.
    /// </summary>
    static readonly string[] riders = { "cow", "ele", "boar", "fox", "lion", "bear", "zebra", "goat" };
    static readonly string[] cargo = { "cab", "jeep", "missile", "tank", "crates", "stonebags", "container", "ammo", "fire" };
    /// <summary>
    /// Maps each name to its object for the scene being built. Build starts it empty, so no object
    /// outlives its scene through it.
    /// </summary>
    static Dictionary<string, GameObject> named;

    // Each game loads by its own build index, so each has its own build list: the one that holds the
    // scene opened (the animal game's when none is named).
    public static void Install(string scene)
    {
        // Any other name, null included, gets the animal game's list; an unknown name then fails
        // in Engine.Open as not in the build.
        string[] cargoGame = { "Loading", "MainMen2", "mountain" };
        Engine.scenes = cargoGame.Contains(scene) ? cargoGame : new[] { "Menu", "Gameplay" };
        // Engine.Open calls the builder after clearing the old scene and before any Awake.
        Engine.builder = Build;
    }

    static void Build(string scene)
    {
        named = new Dictionary<string, GameObject>();
        if (scene == "Menu")
        {
            Script<MenuController>("MenuController");
            Script<StartAppBackPlugin>("StartAppBackPlugin");
            Script<quit>("quit");
        }
        else if (scene == "Gameplay")
        {
            foreach (string set in new[] { "", "_1_", "_2_" })
            {
                AnimalTruck(set);
            }
            // Pairs of object name and tag. These objects match apn.* in hiddenNames, so they open
            // inactive, and their AnimalController's Awake and Start wait until a script switches
            // them on.
            string[,] onFoot = { { "apnicow", "UserCow" }, { "apnaele", "Userele" }, { "apnaboar", "Userboar" }, { "apnifox", "Userfox" },
                { "apnalion", "Userlion" }, { "apnabear", "Userbear" }, { "apnazebra", "Userzebra" }, { "apnaele2", "Userele2" }, { "apnigoat", "Usergoat" } };
            for (int i = 0; i < onFoot.GetLength(0); i++)
            {
                // Each Get with the same name returns the same object, which is made only once.
                Get(onFoot[i, 0]).tag = onFoot[i, 1];
                Get(onFoot[i, 0]).AddComponent<Rigidbody>();
                Script<AnimalController>(onFoot[i, 0]);
            }
            Script<GameController>("GameController");
            Script<LevelController>("LevelController");
            Script<Truck_CPoint_True>("Truck_CPoint_True");
            foreach (string set in new[] { "", "_1_", "_2_" })
            {
                // truckanimalcheckpoint_1_ is not an alias, so the name stands. A script field
                // named truckanimalcheck_1_ resolves to it through the unsuffixed alias, and like
                // every truck name it opens hidden.
                Script<Truck_CPoint_False>("truckanimalcheckpoint" + set);
            }
            Get("dropping_9_1").tag = "9leveldrop1";
            Get("dropping_10_1").tag = "10level1";
            foreach (string zone in new[] { "Truck_Drop_Parking", "dropping_9_1", "dropping_9_2", "dropping_10_1", "dropping_10_2" })
            {
                Script<Truck_Drop_Parking>(zone);
            }
            foreach (string point in new[] { "1", "2", "3", "4", "_5_1", "_5_2", "_6_1", "_6_2" })
            {
                Script<Animal_Drop_Parking>("animal_drop_point" + point);
            }
        }
        else if (scene == "Loading")
        {
            Script<loading>("loading");
        }
        else if (scene == "MainMen2")
        {
            Get("cam").transform.position = new Vector3(0, 2, -10);
            Get("p1").transform.position = new Vector3(0, 2, 10);
            Get("p2").transform.position = new Vector3(10, 2, 10);
            Get("button1").AddComponent<Button>();
            Get("button2").AddComponent<Button>();
            Script<main_menu>("main_menu");
            Script<LevelsController>("LevelsController");
        }
        else if (scene == "mountain")
        {
            // T2's children carry the suffix _T2, as in cab_T2, so the two trucks' cargo never
            // share a name. Script fields named player and player2 reach T1 and T2 through the
            // aliases.
            CargoTruck("T1", "");
            CargoTruck("T2", "_T2");
            foreach (string t in new[] { "RccMainCamera", "rccCanvas", "greenBox", "point_drop", "finish_point", "levelSelect", "Soldier" })
            {
                Get(t).tag = t;
            }
            // Pos1 to Pos14 take the tags pos1 to pos14, and the fifteenth marker is Poslevel15,
            // tagged poslevel15. Each marker sits at x = 100 i, turned 10 i degrees, so Pos3 is at
            // (300, 0, 0) and faces 30 degrees.
            for (int i = 1; i <= 15; i++)
            {
                GameObject marker = Get(i < 15 ? "Pos" + i : "Poslevel15");
                marker.tag = i < 15 ? "pos" + i : "poslevel15";
                marker.transform.position = new Vector3(i * 100, 0, 0);
                marker.transform.rotation = Quaternion.Euler(0, i * 10, 0);
            }
            Get("point_drop").transform.position = new Vector3(0, 0, 10);
            Get("RccMainCamera").AddComponent<RCCCarCamera>();
            Get("greenBox").AddComponent<MeshRenderer>();
            Get("finish_zone").AddComponent<MeshRenderer>();
            Get("troop").AddComponent<MeshRenderer>();
            Get("openUp").AddComponent<Animation>();
            Get("soldiers").AddComponent<Animation>();
            Script<LevelManager>("LevelManager");
            Script<GUIController>("GUIController");
            // Here LevelsController sits on levelSelect, the object that a field named
            // levelSelectiion also resolves to; MainMen2 gives it its own object instead.
            Script<LevelsController>("levelSelect");
            Script<NextLevelAfterLevelComplete>("NextLevelAfterLevelComplete");
            Script<BackHomeAfterLevelComplete>("BackHomeAfterLevelComplete");
            Script<backToMenuFromGame>("backToMenuFromGame");
            Script<truck_notifier_off>("finish_zone");
            Script<blast>("blast");
            Script<truckFall>("truckFall");
            Script<openUp>("openUp");
            Script<get_outside_of_truck>("soldiers");
            Script<animationplaytroop>("troop");
            Script<Colorcode>("Colorcode");
            foreach (string t in new[] { "T1", "T2" })
            {
                Script<truck_notifier>(t);
                Script<truck_collider>(t);
            }
        }
    }

    // A truck of the animal game: its trailer and trailer cube, and each animal at its riding place.
    static void AnimalTruck(string set)
    {
        // All three trucks get the tag Player; the alias from the name Player to T1 concerns
        // names, not tags.
        GameObject truck = Get("truck" + set);
        truck.tag = "Player";
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<RCCCarControllerV2>();
        truck.AddComponent<RCCCreateAudioSource>();
        // The trailer sits 6 units behind the truck and its cube 1 unit above the trailer; with
        // set _1_ they are named trailer_1_ and trailercube_1_.
        GameObject trailer = Child(truck, "trailer" + set, new Vector3(0, 0, -6));
        trailer.AddComponent<Rigidbody>();
        Child(trailer, "trailercube" + set, new Vector3(0, 1, 0));
        for (int i = 0; i < riders.Length; i++)
        {
            Child(truck, "truck" + riders[i] + set, new Vector3(0, 1.5f, -2 - i));
        }
    }

    // A truck of the cargo game: its cab, the cargo at children 1 to 7 and its fire at 8.
    static void CargoTruck(string name, string suffix)
    {
        GameObject truck = Get(name);
        truck.tag = "Player";
        truck.AddComponent<Rigidbody>();
        for (int i = 0; i < cargo.Length; i++)
        {
            // Only index 0, the cab, stays active. Each child sits one unit further back, so fire,
            // at index 8, is at z -8.
            Child(truck, cargo[i] + suffix, new Vector3(0, 1, -i)).SetActive(i == 0);
        }
    }

    static GameObject Child(GameObject parent, string name, Vector3 place)
    {
        GameObject child = Get(name);
        child.transform.SetParent(parent.transform);
        child.transform.localPosition = place;
        return child;
    }

    static GameObject Get(string name)
    {
        // The lazy first group leaves a trailing _1_ or _2_ to the second group: usercow_2_ splits
        // into usercow and _2_.
        Match m = Regex.Match(name, "^(.*?)(_[12]_)?$");
        string first;
        // The whole name is tried first, so listed suffixed names win: truckcontrol_1_ becomes
        // truckcontrol. usercow_2_ misses, its stem maps to apnicow, and the result is apnicow_2_.
        if (alias.TryGetValue(name, out first))
        {
            name = first;
        }
        else if (alias.TryGetValue(m.Groups[1].Value, out first))
        {
            name = first + m.Groups[2].Value;
        }
        GameObject go;
        if (!named.TryGetValue(name, out go))
        {
            go = new GameObject(name);
            // Whether an object opens hidden is decided once, on the resolved name, when the
            // object is first made. The match is case-sensitive and anchored, so level12 opens
            // hidden but Poslevel15 does not.
            go.SetActive(!hiddenNames.IsMatch(name));
            named[name] = go;
        }
        return go;
    }

    // Puts a script on its object and fills its fields as the inspector would.
    static T Script<T>(string holder) where T : MonoBehaviour
    {
        T script = Get(holder).AddComponent<T>();
        // DeclaredOnly leaves fields inherited from a base script class unfilled. Only the field
        // types tested below are filled; other fields keep their defaults.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (f.FieldType == typeof(GameObject))
            {
                // The field's name picks the object, so fields with the same name in different
                // scripts share one object.
                f.SetValue(script, Get(f.Name));
            }
            else if (f.FieldType == typeof(GameObject[]))
            {
                f.SetValue(script, Enumerable.Range(0, arrayLengths[f.Name]).Select(i => Get(f.Name + "[" + i + "]")).ToArray());
            }
            else if (f.FieldType == typeof(Material))
            {
                // Each field gets its own new Material, named after the field, rather than one
                // Material shared per name.
                f.SetValue(script, new Material { name = f.Name });
            }
            else if (f.FieldType == typeof(Image) || f.FieldType == typeof(AudioSource) || f.FieldType == typeof(Renderer))
            {
                GameObject go = Get(f.Name);
                // A component that GetComponent already finds on the object is reused, so two
                // fields of the same name share it; a Renderer field gets a MeshRenderer added.
                f.SetValue(script, go.GetComponent(f.FieldType) ?? go.AddComponent(f.FieldType == typeof(Renderer) ? typeof(MeshRenderer) : f.FieldType));
            }
        }
        return script;
    }
}
