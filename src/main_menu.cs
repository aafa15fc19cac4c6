/*
 * Runs the main menu's camera-driven truck picker. Pressing start swaps panels and glides the
 * camera toward p1, while onBack and OnNext glide it toward p2 or p1 and record the shown truck in
 * the PlayerPrefs key T as 2 or 1. Both arrow buttons stay non-interactable while the camera
 * moves, and Update turns them back on when it arrives.
 */
using UnityEngine;
using UnityEngine.UI;


public class main_menu : MonoBehaviour
{

    public GameObject p1;
    public GameObject p2;
    public GameObject cam;
    public GameObject truckPanel;
    public GameObject mainPanel;
    public GameObject levelPanel;
    public GameObject button1;
    public GameObject button2;
    bool start_pressed;
    bool next_truck;
    float distance;
    
    void Start()
    {
        levelPanel.SetActive(false);
        start_pressed =false;
        truckPanel.SetActive(false);
        mainPanel.SetActive(true);
        next_truck = false;
        // The default choice is 1, matching the p1 position the camera first moves to.
        PlayerPrefs.SetInt("T", 1);
        Time.timeScale = 1;
       
       
        button1.GetComponent<Button>().interactable = false;
        button2.GetComponent<Button>().interactable = false;
    }

    void Update()
    {
        if (start_pressed)
        {
            // Lerp by deltaTime covers that fraction of the remaining gap each frame: starting 10
            // units away at 60 fps leaves about 10 × 0.983^n, reaching 1 unit after roughly 137
            // frames, about 2.3 seconds.
            cam.transform.position = Vector3.Lerp(cam.transform.position, p1.transform.position, Time.deltaTime );
            distance = Vector3.Distance(cam.transform.position, p1.transform.position);
            // The 1-unit threshold ends the slowing approach and turns the arrows back on.
            if (distance <= 1f)
            {
                start_pressed = false;
                button1.GetComponent<Button>().interactable = true;
                button2.GetComponent<Button>().interactable = true;

            }

        }

        if (next_truck)
        {
            cam.transform.position = Vector3.Lerp(cam.transform.position, p2.transform.position, Time.deltaTime);
            distance = Vector3.Distance(cam.transform.position, p2.transform.position);
            if (distance <= 1f)
            {
                next_truck = false;
                button1.GetComponent<Button>().interactable = true;
                button2.GetComponent<Button>().interactable = true;
            }

        }



    }
    public void onClick()
    {
        start_pressed = true;
        truckPanel.SetActive(true);
        mainPanel.SetActive(false);

    }
    public void OnNext()
    {
        PlayerPrefs.SetInt("T", 1);
       button1.GetComponent<Button>().interactable = false;
        button2.GetComponent<Button>().interactable = false;
        start_pressed = true;
    }
    public void onBack()
    {
        button1.GetComponent<Button>().interactable = false;
        button2.GetComponent<Button>().interactable = false;
        PlayerPrefs.SetInt("T", 2);
        next_truck = true;
      

    }
    public void onSelect()
    {
       truckPanel.SetActive(false);
         levelPanel.SetActive(true);

       
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.trucker");
    }
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

}
