/*
 * Flips the renderer's material color between red and green, each at alpha 200, every half second,
 * in a coroutine that Start launches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Colorcode : MonoBehaviour {
    public Renderer r;
    float i;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(mynewcolors());

    }

    // Update is called once per frame
    void Update()
    {
      

    }
    public IEnumerator  mynewcolors()
    {
               // Nothing here ever changes i, so the cycle repeats for as long as the coroutine
               // runs.
               while (i == 0)
               {
            r.material.color = new Color32(170, 0, 0, 200);
            yield return new WaitForSeconds(0.5f);
         r.material.color = new Color32(100, 200, 30, 200);

            yield return new WaitForSeconds(0.5f);
        }
        
    }
}
