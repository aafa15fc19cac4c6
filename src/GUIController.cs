/*
 * Switches the game's UI panels and scenes in response to button callbacks, and uses the static
 * Time.timeScale to freeze and unfreeze gameplay. Start hides the level-complete, game-over and
 * pause panels. Pause and resume swap the pause panel with the in-game and RCC panels. The other
 * handlers load scenes by build index 0 or 1, or by the name "MainMen2".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class GUIController : MonoBehaviour {

    public GameObject inGamePanel;
    public GameObject levelCompletePanel;
    public GameObject pausePanel;
    public GameObject GameOverPanel;
    public GameObject RccPanel;
    public GameObject levelsDone;
    bool once;

    // Use this for initialization
    void Start () {
        once = true;
        levelCompletePanel.SetActive(false);
        GameOverPanel.SetActive(false);
        pausePanel.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
  
	}

    public void OnPause()
    {
        // A timeScale of 0 stops time-scaled movement and physics while the pause panel is shown,
        // and OnResume sets it back to 1.
        Time.timeScale = 0;
        pausePanel.SetActive(true);
        inGamePanel.SetActive(false);
        RccPanel.SetActive(false);
    }

    public void OnMainMenu()
    {
        // Time.timeScale is static and carries over into the next scene, so it is set back to 1
        // first, or the loaded scene would start frozen.
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }

    public void OnRestart()
    {
       Time.timeScale = 1;
       Application.LoadLevel(1);
    }

    public void OnResume()
    {
        Time.timeScale = 1;
        pausePanel.SetActive(false);
        inGamePanel.SetActive(true);
        RccPanel.SetActive(true);
    }

    public void OnNext()
    {
        Time.timeScale = 0;
        levelCompletePanel.SetActive(false);
        Application.LoadLevel("MainMen2");
    }
}
