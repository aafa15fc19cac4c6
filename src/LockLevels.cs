/*
 * Holds fourteen GameObject references, lock2 through lock15, for assignment in the Inspector;
 * Start and Update are empty, so the component itself changes nothing at runtime.
 */
using UnityEngine;

public class LockLevels : MonoBehaviour {
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    public GameObject lock11;
    public GameObject lock12;
    public GameObject lock13;
    public GameObject lock14;
    public GameObject lock15;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
