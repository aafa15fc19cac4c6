using UnityEngine;

public class NextLevelAfterLevelComplete : MonoBehaviour {
    public GameObject levelSelectiion;
	// Use this for initialization
	void Start () {
        // Find by tag only sees active objects, so the level select panel must be active when the
        // scene starts. It is hidden here.
        levelSelectiion = GameObject.FindGameObjectWithTag("levelSelect");
        levelSelectiion.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void onClick()
    {
        levelSelectiion.SetActive(true);
    }
}
