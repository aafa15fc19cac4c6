using UnityEngine;

public class animationplaytroop : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Only the renderer is hidden: an inactive object would get no Update calls, and the check
        // below would never show it again.
        this.gameObject.GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
        if(truck_notifier.detected)
        {
            this.gameObject.GetComponent<Renderer>().enabled = true;
        }
	}
}
