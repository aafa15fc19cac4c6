/*
 * Builds the scene for one level chosen elsewhere. Awake picks one of two player vehicles from the
 * saved "T" preference and makes the camera follow it. Start hides every level object, then finds
 * spawn markers by tag and cargo objects by child index. On the first Update frame that matches
 * LevelsController.LevelNo, it shows that level's object, moves the player to its marker and shows
 * one cargo child. The changePosition flag keeps that setup to a single run per scene load.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

    public GameObject MainCam;
    /// <summary>
    /// Every entry is hidden in Start, and Update then shows at most one of them, picked by the
    /// level-to-index mapping.
    /// </summary>
    public GameObject[] levels;
    public GameObject Pos1, Pos2, Pos3, Pos4, Pos5, Pos6, Pos7, Pos8, Pos9, Pos10, Pos11, Pos12, Pos13, Pos14, Pos15, Poslevel15;
    /// <summary>
    /// These are children of the chosen vehicle, looked up by child position in Start, so any value
    /// set in the inspector is overwritten.
    /// </summary>
    public GameObject jeep, missile, tank, crates, stonebags, container, ammo;
    /// <summary>
    /// Set to true in Start and cleared by the first level branch that runs in Update.
    /// </summary>
    bool changePosition;
    public GameObject player, player2;

    void Awake() {

        // GameObject.Find only returns active objects, so both vehicles must be active in the
        // scene when this runs. They are then turned off so that only the chosen one comes back.
        player = GameObject.Find("T1");
        player2 = GameObject.Find("T2");
        MainCam = GameObject.FindGameObjectWithTag("RccMainCamera");

        player.SetActive(false);
        player2.SetActive(false);
        // A value of 1 keeps T1 and a value of 2 points player at T2, so the camera, Start and
        // Update all use that vehicle. Any other value, including 0 when the key was never saved,
        // leaves both vehicles inactive while player still refers to T1.
        if (PlayerPrefs.GetInt("T") == 1)
        {
            player.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("T") == 2)
        {
            player = player2;
            player.SetActive(true);
        }

        // The camera target is whatever player refers to after the selection above.
        MainCam.GetComponent<RCCCarCamera>().playerCar = player.transform;

    }

    // Use this for initialization
    void Start () {
        // timeScale persists across scene loads, and pausing or GUIController.OnNext can leave it
        // at 0, so it is reset here.
        Time.timeScale = 1;
        // Hiding every level object first means only the one chosen in Update ends up visible.
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        changePosition = true;

        // These tag lookups replace any markers assigned in the inspector. Each tag needs a
        // matching object in the scene, or the level that uses that marker cannot place the
        // player.
        Pos1 = GameObject.FindGameObjectWithTag("pos1");
        Pos2 = GameObject.FindGameObjectWithTag("pos2");
        Pos3 = GameObject.FindGameObjectWithTag("pos3");
        Pos4 = GameObject.FindGameObjectWithTag("pos4");
        Pos5 = GameObject.FindGameObjectWithTag("pos5");
        Pos6 = GameObject.FindGameObjectWithTag("pos6");
        Pos7 = GameObject.FindGameObjectWithTag("pos7");
        Pos8 = GameObject.FindGameObjectWithTag("pos8");
        Pos9 = GameObject.FindGameObjectWithTag("pos9");
        Pos10 = GameObject.FindGameObjectWithTag("pos10");
        Pos11 = GameObject.FindGameObjectWithTag("pos11");
        Pos12 = GameObject.FindGameObjectWithTag("pos12");
        Pos13 = GameObject.FindGameObjectWithTag("pos13");
        Pos14 = GameObject.FindGameObjectWithTag("pos14");
        Poslevel15 = GameObject.FindGameObjectWithTag("poslevel15");

        // The lookup depends on child order: index 0 is skipped, and indexes 1 to 7 must be jeep,
        // missile, tank, crates, stonebags, container and ammo. Start runs after Awake, so these
        // children come from the vehicle chosen there.
        jeep = player.transform.GetChild(1).gameObject;
        missile = player.transform.GetChild(2).gameObject;
        tank = player.transform.GetChild(3).gameObject;
        crates = player.transform.GetChild(4).gameObject;
        stonebags = player.transform.GetChild(5).gameObject;
        container = player.transform.GetChild(6).gameObject;
        ammo = player.transform.GetChild(7).gameObject;
    }
	
	// Update is called once per frame
	void Update () {
        // This runs every frame until one branch matches. The matching branch clears
        // changePosition, so the remaining branches and all later frames do nothing. If LevelNo is
        // outside 1 to 15, nothing is ever placed and the checks repeat on every frame.
        if (LevelsController.LevelNo == 1 && changePosition)
        {

            jeep.SetActive(true);
            // Levels 3 to 12 use levels[n-1] and Pos(n-1), e.g. level 5 uses levels[4], Pos4 and
            // crates; level 1 uses index 12, 13 uses 0, 14 uses 13, 2 uses 14 and 15 uses 1 with
            // Poslevel15, so levels needs 15 entries.
            levels[12].SetActive(true);
            // Copying both position and rotation places the player on the marker and facing the
            // marker's direction.
            player.transform.position = Pos12.transform.position;
            player.transform.rotation = Pos12.transform.rotation;
            changePosition = false;
        }
        if (LevelsController.LevelNo == 2 && changePosition)
        {
            levels[14].SetActive(true);
            player.transform.position = Pos14.transform.position;
            player.transform.rotation = Pos14.transform.rotation;
            stonebags.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 3 && changePosition)
        {
            levels[2].SetActive(true);
            player.transform.position = Pos2.transform.position;
            player.transform.rotation = Pos2.transform.rotation;
            stonebags.SetActive(true);
            changePosition = false;
        }
        // For example, level 4 shows levels[3], places the player at Pos3 and shows the tank
        // child. Levels 6, 13 and 14 also use tank.
        if (LevelsController.LevelNo == 4 && changePosition)
        {
            levels[3].SetActive(true);
            player.transform.position = Pos3.transform.position;
            player.transform.rotation = Pos3.transform.rotation;
            tank.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 5 && changePosition)
        {
            levels[4].SetActive(true);
            player.transform.position = Pos4.transform.position;
            player.transform.rotation = Pos4.transform.rotation;
            crates.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 6 && changePosition)
        {
            levels[5].SetActive(true);
            player.transform.position = Pos5.transform.position;
            player.transform.rotation = Pos5.transform.rotation;
            tank.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 7 && changePosition)
        {
            levels[6].SetActive(true);
            player.transform.position = Pos6.transform.position;
            player.transform.rotation = Pos6.transform.rotation;
            container.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 8 && changePosition)
        {
            levels[7].SetActive(true);
            player.transform.position = Pos7.transform.position;
            player.transform.rotation = Pos7.transform.rotation;
            ammo.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 9 && changePosition)
        {
            levels[8].SetActive(true);
            player.transform.position = Pos8.transform.position;
            player.transform.rotation = Pos8.transform.rotation;
            jeep.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 10 && changePosition)
        {
            levels[9].SetActive(true);
            player.transform.position = Pos9.transform.position;
            player.transform.rotation = Pos9.transform.rotation;
            container.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 11 && changePosition)
        {
            levels[10].SetActive(true);
            player.transform.position = Pos10.transform.position;
            player.transform.rotation = Pos10.transform.rotation;
            missile.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 12 && changePosition)
        {
            levels[11].SetActive(true);
            player.transform.position = Pos11.transform.position;
            player.transform.rotation = Pos11.transform.rotation;
            stonebags.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 13 && changePosition)
        {
            levels[0].SetActive(true);
            player.transform.position = Pos1.transform.position;
            player.transform.rotation = Pos1.transform.rotation;
            tank.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 14 && changePosition)
        {
            levels[13].SetActive(true);
            player.transform.position = Pos13.transform.position;
            player.transform.rotation = Pos13.transform.rotation;
            tank.SetActive(true);
            changePosition = false;
        }
        if (LevelsController.LevelNo == 15 && changePosition)
        {
            levels[1].SetActive(true);
            // Level 15 is the only level that uses the separately tagged Poslevel15 marker instead
            // of a numbered one.
            player.transform.position = Poslevel15.transform.position;
            player.transform.rotation = Poslevel15.transform.rotation;
            stonebags.SetActive(true);
            changePosition = false;
        }
    }
}
