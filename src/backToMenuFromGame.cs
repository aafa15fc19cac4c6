using UnityEngine;
using UnityEngine.UI; 

public class backToMenuFromGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void onPress()
    {
        // Loaded by scene name, so the name must match the build settings.
        Application.LoadLevel("MainMen2");
    }
}
