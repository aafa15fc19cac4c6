/*
 * Ends the level when an object whose tag contains Player enters this trigger: it shows levelDone,
 * hides RCCPanel, freezes time and destroys the Player found by tag at Start.
 */
using UnityEngine;

public class truckFall : MonoBehaviour
{
    public GameObject Player;
    public GameObject levelDone;
    public GameObject RCCPanel;
    bool once;
    // Use this for initialization
    void Start()
    {
        once = true;
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Player"))
        {
           
            levelDone.gameObject.SetActive(true);
            RCCPanel.SetActive(false);
            Time.timeScale = 0f;
            Destroy(Player);

        }

    }
  

}
