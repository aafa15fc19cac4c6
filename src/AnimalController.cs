using UnityEngine;

public class AnimalController : MonoBehaviour {
    public Rigidbody rb;
    float stoprepeat;
	// Use this for initialization
	void Start () {
		rb=GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
        // Moves at 4 units per second and turns at 70 degrees per second at full axis input. Both
        // are scaled by deltaTime, so speed does not depend on frame rate.
        Vector3 movement = new Vector3(UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal"), 0.0f, UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical"));
        transform.Translate(movement * 4 * Time.deltaTime);
        transform.Rotate(0, UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") * 70 * Time.deltaTime, 0);
        
        
            // eulerAngles are reported in 0 to 360, so a tilt past 90 degrees either way reads
            // between 90 and 270; a small backward tilt of 5 degrees reads as 355 and is kept. The
            // reset zeroes x and z and keeps the heading.
            if (transform.eulerAngles.x > 90 && transform.eulerAngles.x < 270)
            {
                stoprepeat = 0;
                if (stoprepeat == 0)
                {
                    transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);
                    stoprepeat = 1;
                }
            }
            if (transform.eulerAngles.z > 90 && transform.eulerAngles.z < 270)
            {
                stoprepeat = 0;
                if (stoprepeat == 0)
                {
                    transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);
                    stoprepeat = 1;
                }
            }
        
    
    
    }
}
