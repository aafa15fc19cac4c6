using UnityEngine;

public class openUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Plays this object's default Animation when a collider whose tag contains "Player" enters.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Player"))
        {
            gameObject.GetComponent<Animation>().Play();

        }

    }
}
