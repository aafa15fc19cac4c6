/*
 * Destroys any object tagged Soldier that collides with this one, and Start looks up the camera
 * tagged RccMainCamera into mainCam.
 */
using UnityEngine;

public class truck_collider : MonoBehaviour
{
    public GameObject sideCam;
    public GameObject mainCam;
    // Use this for initialization
    void Start()
    {
        mainCam = GameObject.FindGameObjectWithTag("RccMainCamera");
        
    }

    // Update is called once per frame
    void Update()
    {




    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "greenBox" || col.gameObject.tag == "greenBox2")

        {
           
            if (truck_notifier.detected)
            {
                
            }
        }
    }

    void OnCollisionEnter(Collision col)
    {
        // This tag match is exact, unlike the Contains checks elsewhere; each soldier is removed
        // on first contact.
        if (col.gameObject.tag == "Soldier")
        {
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "soldierLast")
        {

        }
    }
   
 
}
