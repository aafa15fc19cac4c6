using UnityEngine;

/// <summary>
/// Only exposes a TruckSoldiers slot to the inspector.
/// </summary>
public class sectActive : MonoBehaviour {
    public GameObject TruckSoldiers;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
