/*
 * When a collider whose tag contains finish_point enters, sets the static detected flag, then
 * hides and deactivates the greenBox found by tag at Start.
 */
using UnityEngine;

public class truck_notifier : MonoBehaviour {
    public GameObject Player;
    public GameObject greenBox;
    public static bool detected;
    public GameObject finish_point;
	// Use this for initialization
	void Start () {
        // The flag is static and outlives the scene, so it is reset on each scene start.
        detected = false;
        greenBox = GameObject.FindGameObjectWithTag("greenBox");
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("finish_point"))
        {
            detected = true;
            greenBox.GetComponent<Renderer>().enabled = false;
            greenBox.SetActive(false);

        }
    }

}
