/*
 * Launches any collider whose tag contains "Player" when it enters this trigger: the body is
 * pushed upward, its ninth child is shown, the RCC canvas hides, and the object is destroyed after
 * four seconds. Blast, which is hidden at Start, appears after five seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class blast : MonoBehaviour
{

    public GameObject Blast;

   public GameObject explosion,rccCanvas,gameOverPanel,fire;
   void Start ()
   {
       Blast.SetActive(false);

   }

    IEnumerator WaitAndDie()
    {
       yield return new WaitForSeconds(5f);
       Blast.SetActive(true);
    }
   

   // Update is called once per frame
   void Update ()
   {
	
   }

   public void OnTriggerEnter(Collider col)
   {


       if(col.tag.Contains("Player"))
       {

            print("here");
           // Acceleration mode ignores the body's mass.
           col.gameObject.GetComponent<Rigidbody>().AddForce(0,800,0,ForceMode.Acceleration);
          
           col.transform.GetChild(8).gameObject.SetActive(true);
           rccCanvas.SetActive(false);
           Destroy(col.gameObject,4f);

        StartCoroutine(WaitAndDie());

           return;
       }
       

    
   }


}
