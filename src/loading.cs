/*
 * Shows this scene for seven seconds, then loads build index 1; timeScale is reset first because
 * the wait uses scaled time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {


    void Start()
    {
        Time.timeScale = 1;
        
        StartCoroutine(mainMenu());

    }

    void Update()
    {

    }
    IEnumerator mainMenu()
    {
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(5);
     Application.LoadLevel(1);
    }


}
