/*
 * Once truck_notifier_off.detected is true, this object plays its animation and steps toward the
 * object tagged "point_drop" on every frame, and it destroys itself when it comes within 2 units
 * of it.
 */
using UnityEngine;

public class get_outside_of_truck : MonoBehaviour {

    public GameObject truckOut;
    float distance;
    int index;
	// Use this for initialization
	void Start () {
        truckOut = GameObject.FindGameObjectWithTag("point_drop");
	}
	
	// Update is called once per frame
	void Update () {
        if(truck_notifier_off.detected)
        {
            this.gameObject.GetComponent<Animation>().Play();
            // The step is 0.1 units along local forward per frame, so its speed follows the frame
            // rate. LookAt then turns the object so that the next step heads toward the drop
            // point.
            this.transform.Translate(0, 0, 0.1f);
            this.transform.LookAt(truckOut.transform);
            distance = Vector3.Distance(this.transform.position, truckOut.transform.position);
            if(distance <= 2)
            {
                Destroy(this.gameObject);
            }

        }
     }
}
