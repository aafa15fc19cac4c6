using UnityEngine;
using UnityEngine.SceneManagement;

public class BackHomeAfterLevelComplete : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void onClick()
    {
        // Loads build index 0; Time.timeScale is left unchanged here.
        Application.LoadLevel(0);
    }
}
