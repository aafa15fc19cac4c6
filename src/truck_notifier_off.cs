using UnityEngine;

/// <summary>
/// Finish zone. Entering it unlocks the next level at once, and the complete panel appears 3
/// seconds later.
/// </summary>
public class truck_notifier_off : MonoBehaviour

{
    public static bool detected;
    public GameObject levelDone;
    public GameObject controlsOff;
    private float timer;
    private bool complt;
    private bool once;

    void Start()
    {
        timer = 3f;
        complt = false;
        once = true;
        // Static, so it must be cleared here or a true value from the previous run would carry
        // into the reloaded scene.
        detected = false;
        controlsOff = GameObject.FindGameObjectWithTag("rccCanvas");
    }
    void Update()
    {
        if(detected)
        {
            // Counts scaled time from the moment of entry. Leaving the zone neither stops nor
            // resets the countdown, and the panel is shown once it ends, whether or not the truck
            // is still in the zone.
            timer -= Time.deltaTime;
            if(timer<=0f && !complt)
            {
                complt = true;
                OnTriggerStay();
            }
        }
    }
    /// <summary>
    /// Fires on each physics step for any overlapping collider, not just the player, and Update
    /// calls it once when the countdown ends. Setting timeScale to 0 freezes physics and the timer
    /// until another scene sets it back.
    /// </summary>
    public void OnTriggerStay()
    {
        if(complt)
        {
            print(complt);
            Time.timeScale = 0f;
            levelDone.gameObject.SetActive(true);
            controlsOff.SetActive(false);
            AudioListener.volume = 0f;
        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Player"))
        {
            truck_notifier.detected = true;
            detected = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // Unlocks LevelNo + 1. For example, finishing level 3 sets "Level4" to 1. Level 15 has
            // no successor, so nothing is written for it.
            if (LevelsController.LevelNo == 1)
                PlayerPrefs.SetInt("Level2", 1);
            if (LevelsController.LevelNo == 2)
                PlayerPrefs.SetInt("Level3", 1);
            if (LevelsController.LevelNo == 3)
                PlayerPrefs.SetInt("Level4", 1);
            if (LevelsController.LevelNo == 4)
                PlayerPrefs.SetInt("Level5", 1);
            if (LevelsController.LevelNo == 5)
                PlayerPrefs.SetInt("Level6", 1);
            if (LevelsController.LevelNo == 6)
                PlayerPrefs.SetInt("Level7", 1);
            if (LevelsController.LevelNo == 7)
                PlayerPrefs.SetInt("Level8", 1);
            if (LevelsController.LevelNo == 8)
                PlayerPrefs.SetInt("Level9", 1);
            if (LevelsController.LevelNo == 9)
                PlayerPrefs.SetInt("Level10", 1);
            if (LevelsController.LevelNo == 10)
                PlayerPrefs.SetInt("Level11", 1);
            if (LevelsController.LevelNo == 11)
                PlayerPrefs.SetInt("Level12", 1);
            if (LevelsController.LevelNo == 12)
                PlayerPrefs.SetInt("Level13", 1);
            if (LevelsController.LevelNo == 13)
                PlayerPrefs.SetInt("Level14", 1);
            if (LevelsController.LevelNo == 14)
                PlayerPrefs.SetInt("Level15", 1);


        }

    }

}
