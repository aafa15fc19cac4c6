/*
 * Drives the level-select screen. Progress lives in the PlayerPrefs keys Level2 through Level15,
 * each set to 1 when that level unlocks, and Update hides the matching lock overlay every frame.
 * Each On button stores its number in the static LevelNo, which truck_notifier_off reads to unlock
 * the next level. It then shows the loading panel and loads the mountain scene after seven
 * seconds. Level 1 is always open; the other buttons do nothing while their key is unset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelsController : MonoBehaviour {
    public static int LevelNo;
    /// <summary>
    /// Must hold at least 14 entries: locks[k] covers level k + 2, so locks[0] is level 2 and
    /// locks[13] is level 15.
    /// </summary>
    public GameObject[] locks;
    public GameObject loading;
    void Start()
    {
        loading.SetActive(false);
        // Pause and level-end code set timeScale to 0, so it is reset here for the scaled wait in
        // mainMenu to elapse; this also restores audio that the level-end panel mutes.
        Time.timeScale = 1;
        AudioListener.volume = 1f;
        
    }

    void Update()
    {
        // Polled every frame, so an unlock written while this screen is open shows at once; GetInt
        // returns 0 for a missing key, which leaves the lock visible.
        if (PlayerPrefs.GetInt("Level2")==1) 
            {
            locks[0].SetActive(false);
            }
         if (PlayerPrefs.GetInt("Level3")==1)
        {
            locks[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level4")==1)
        {
            locks[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level5")==1)
        {
            locks[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level6")==1)
        {
            locks[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level7")==1)
        {
            locks[5].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Level8")==1)
        {
            locks[6].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Level9")==1)
        {
            locks[7].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Level10")==1)
        {
            locks[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level11")==1)
        {
            locks[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level12")==1)
        {
            locks[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level13")==1)
        {
            locks[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level14")==1)
        {
            locks[12].SetActive(false);

        }
         if (PlayerPrefs.GetInt("Level15")==1)
        {
            locks[13].SetActive(false);

        }
    }
    public void On1()
    {
        // There is no PlayerPrefs check here, so level 1 never needs unlocking.
        LevelNo = 1; 
        StartCoroutine(mainMenu());
  

    }
    public void On2()
    {
        // Levels 2 to 15 follow the same pattern: key LevelN must be 1, otherwise the tap is
        // ignored and LevelNo keeps its old value.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            LevelNo = 2;
            StartCoroutine(mainMenu());
        }
    }
    public void On3()
    {
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            LevelNo = 3;
            StartCoroutine(mainMenu());
        }
    }
    public void On4()
    {
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            LevelNo = 4;
            StartCoroutine(mainMenu());
        }
    }
    public void On5()
    {
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            LevelNo = 5;
            StartCoroutine(mainMenu());
        }
    }
    public void On6()
    {

        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            LevelNo = 6;
            StartCoroutine(mainMenu());
        }
    }
    public void On7()
    {

        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            LevelNo = 7;
            StartCoroutine(mainMenu());
        }
    }
    public void On8()
    {

        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            LevelNo = 8;
            StartCoroutine(mainMenu());
        }
    }
    public void On9()
    {

        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            LevelNo = 9;
            StartCoroutine(mainMenu());
        }
    }
    public void On10()
    {

        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            LevelNo = 10;
            StartCoroutine(mainMenu());
        }
    }
    public void On11()
    {

        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            LevelNo = 11;
            StartCoroutine(mainMenu());
        }
    }
    public void On12()
    {

        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            LevelNo = 12;
            StartCoroutine(mainMenu());
        }

    }
    public void On13()
    {
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            LevelNo = 13;
            StartCoroutine(mainMenu());
        }
    }
    public void On14()
    {
        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            LevelNo = 14;
            StartCoroutine(mainMenu());
        }
    }
    public void On15()
    {
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            LevelNo = 15;
            StartCoroutine(mainMenu());
        }
    }
    IEnumerator mainMenu()
    {
        loading.SetActive(true);
        // The two waits of 2 and 5 seconds make a seven-second loading screen in scaled time.
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(5);
        Application.LoadLevel("mountain");
    }


}
