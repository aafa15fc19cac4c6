using UnityEngine;

public class animationplaytroop : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Inactive objects get no Update calls, so the check below never re-enables this object.
        this.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        if(truck_notifier.detected)
        {
            this.gameObject.SetActive(true);
        }
	}
}
