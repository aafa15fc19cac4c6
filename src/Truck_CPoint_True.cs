/*
 * When another collider enters this object's trigger, the class waits three seconds and then hands
 * play from a truck to an animal the player controls. The static LevelController.levelcheck picks
 * the animal and its camera. The static MenuController.truckselection picks which of three truck
 * rigs is frozen and hidden from view. For the chosen rig, the code turns physics off on the truck
 * and trailer, switches off its camera, shows its trailer cube and checkpoint, turns on the
 * joystick images and sets the engine volume cap to zero. Each animal call is a delayed coroutine
 * run on the joystick Image, not on this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Truck_CPoint_True : MonoBehaviour {
	/// <summary>
	/// Three rigs of five references each: fields without a suffix serve truckselection 1, "_1_"
	/// serves 2 and "_2_" serves 3. Only the rig matching the selection is touched.
	/// </summary>
	public GameObject truckanimalcheckpoint;
	public GameObject truckcamera;
	public GameObject truck;
	public GameObject trailer;
	public GameObject trailercube;
	public GameObject truckanimalcheckpoint_1_;
	public GameObject truckcamera_1_;
	public GameObject truck_1_;
	public GameObject trailer_1_;
	public GameObject trailercube_1_;
	public GameObject truckanimalcheckpoint_2_;
	public GameObject truckcamera_2_;
	public GameObject truck_2_;
	public GameObject trailer_2_;
	public GameObject trailercube_2_;
	/// <summary>
	/// Besides being shown at handover, this Image hosts the animal-call coroutines, so it must be
	/// active when they start and while they wait.
	/// </summary>
	public Image joysktick;
	/// <summary>
	/// Each user object is paired with the camera declared next to it. Both are switched on
	/// together for one level value.
	/// </summary>
	public GameObject cowcamera;
	public GameObject elecamera;
	public GameObject usercow;
	public GameObject userele;
	public GameObject userboar;
	public GameObject boarcamera;
	public GameObject userlion;
	public GameObject lioncamera;
	public GameObject userele2;
	public GameObject ele2camera;
	public GameObject usergoat;
	public GameObject goatcamera;
	/// <summary>
	/// Switched off for every level value, including values that match no branch below.
	/// </summary>
	public GameObject truckcontrol;
	public Image joystickback;
	/// <summary>
	/// The clips are played after fixed delays by the coroutines at the end of the class. Levels 3
	/// and 9 both use this elephant source.
	/// </summary>
	public AudioSource elephant;
	public AudioSource cow;
	public AudioSource goat;
	public AudioSource lion;
	public AudioSource boar;
	public AudioSource bear;
	public AudioSource zebra;
	public AudioSource fox;
	void Start () {
		
	}
	void Update () {
		
	}
	/// <summary>
	/// The parameterless form runs on any trigger entry, with no filter on the entering object.
	/// Every entry during the three-second wait starts its own run of activecheck.
	/// </summary>
	void OnTriggerEnter () {
		StartCoroutine (activecheck ());
	}
	IEnumerator activecheck () {
		// The three seconds also count toward each animal call. The call's own delay is added on
		// top of this one.
		yield return new WaitForSeconds (3);
		// This step and the deactivation run before the level check. If levelcheck is not 1, 3, 5,
		// 7, 9 or 10, the truck control goes off, but no animal or camera is switched on.
		truckcontrol.SetActive (false);
		// Deactivating this checkpoint object keeps later trigger entries from starting the
		// handover again. It would also stop the animal calls, so they run on the joystick,
		// which stays active.
		gameObject.SetActive (false);
		// Levels 2, 4, 6 and 8 are not listed here, so this chain handles none of them.
		if (LevelController.levelcheck == 1) {
			// A truckselection value outside 1 to 3 falls through all three branches, and nothing
			// more is changed.
			if (MenuController.truckselection == 1) {
				trailercube.SetActive (true);
				truckanimalcheckpoint.SetActive (true);
				// Making the truck and trailer kinematic takes them out of the physics simulation.
				// While the player controls the animal, they stay where they stopped and no forces
				// move them.
				truck.GetComponent<Rigidbody> ().isKinematic = true;
				trailer.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera.SetActive (false);
				usercow.SetActive (true);
				cowcamera.SetActive (true);
				// cowsound waits four seconds, so the cow call plays about 3 + 4 = 7 seconds after
				// the trigger entry.
				joysktick.StartCoroutine (cowsound ());
				joysktick.enabled = true;
				joystickback.enabled = true;
				// Setting the cap to zero on the controller keeps the idle truck's engine from
				// being heard during the animal part.
				truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 2) {
				trailercube_1_.SetActive (true);
				truckanimalcheckpoint_1_.SetActive (true);
				truck_1_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_1_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_1_.SetActive (false);
				usercow.SetActive (true);
				cowcamera.SetActive (true);
				joysktick.StartCoroutine (cowsound ());
				joysktick.enabled = true;
				joystickback.enabled = true;
				truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 3) {
				trailercube_2_.SetActive (true);
				truckanimalcheckpoint_2_.SetActive (true);
				truck_2_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_2_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_2_.SetActive (false);
				usercow.SetActive (true);
				cowcamera.SetActive (true);
				joysktick.StartCoroutine (cowsound ());
				joysktick.enabled = true;
				joystickback.enabled = true;
				truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			}
		} else if (LevelController.levelcheck == 3) {
			if (MenuController.truckselection == 1) {
				trailercube.SetActive (true);
				truckanimalcheckpoint.SetActive (true);
				truck.GetComponent<Rigidbody> ().isKinematic = true;
				trailer.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userele.SetActive (true);
				elecamera.SetActive (true);
				// elesound waits five seconds, so the elephant call comes about 3 + 5 = 8 seconds
				// after entry.
				joysktick.StartCoroutine (elesound ());
				truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 2) {
				trailercube_1_.SetActive (true);
				truckanimalcheckpoint_1_.SetActive (true);
				truck_1_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_1_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_1_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userele.SetActive (true);
				elecamera.SetActive (true);
				joysktick.StartCoroutine (elesound ());
				truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 3) {
				trailercube_2_.SetActive (true);
				truckanimalcheckpoint_2_.SetActive (true);
				truck_2_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_2_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_2_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userele.SetActive (true);
				elecamera.SetActive (true);
				joysktick.StartCoroutine (elesound ());
				truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			}
		} else if (LevelController.levelcheck == 5) {
			if (MenuController.truckselection == 1) {
				trailercube.SetActive (true);
				truckanimalcheckpoint.SetActive (true);
				truck.GetComponent<Rigidbody> ().isKinematic = true;
				trailer.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userboar.SetActive (true);
				boarcamera.SetActive (true);
				// boarsound waits seven seconds, so the call comes about 3 + 7 = 10 seconds after
				// entry.
				joysktick.StartCoroutine (boarsound ());
				truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 2) {
				trailercube_1_.SetActive (true);
				truckanimalcheckpoint_1_.SetActive (true);
				truck_1_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_1_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_1_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userboar.SetActive (true);
				boarcamera.SetActive (true);
				joysktick.StartCoroutine (boarsound ());
				truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 3) {
				trailercube_2_.SetActive (true);
				truckanimalcheckpoint_2_.SetActive (true);
				truck_2_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_2_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_2_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userboar.SetActive (true);
				boarcamera.SetActive (true);
				joysktick.StartCoroutine (boarsound ());
				truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			}
		} else if (LevelController.levelcheck == 7) {
			if (MenuController.truckselection == 1) {
				trailercube.SetActive (true);
				truckanimalcheckpoint.SetActive (true);
				truck.GetComponent<Rigidbody> ().isKinematic = true;
				trailer.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userlion.SetActive (true);
				lioncamera.SetActive (true);
				joysktick.StartCoroutine (lionsound ());
				truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 2) {
				trailercube_1_.SetActive (true);
				truckanimalcheckpoint_1_.SetActive (true);
				truck_1_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_1_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_1_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userlion.SetActive (true);
				lioncamera.SetActive (true);
				joysktick.StartCoroutine (lionsound ());
				truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 3) {
				trailercube_2_.SetActive (true);
				truckanimalcheckpoint_2_.SetActive (true);
				truck_2_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_2_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_2_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userlion.SetActive (true);
				lioncamera.SetActive (true);
				joysktick.StartCoroutine (lionsound ());
				truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			}
		} else if (LevelController.levelcheck == 9) {
			if (MenuController.truckselection == 1) {
				trailercube.SetActive (true);
				truckanimalcheckpoint.SetActive (true);
				truck.GetComponent<Rigidbody> ().isKinematic = true;
				trailer.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userele2.SetActive (true);
				ele2camera.SetActive (true);
				joysktick.StartCoroutine (elesound ());
				truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 2) {
				trailercube_1_.SetActive (true);
				truckanimalcheckpoint_1_.SetActive (true);
				truck_1_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_1_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_1_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userele2.SetActive (true);
				ele2camera.SetActive (true);
				joysktick.StartCoroutine (elesound ());
				truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 3) {
				trailercube_2_.SetActive (true);
				truckanimalcheckpoint_2_.SetActive (true);
				truck_2_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_2_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_2_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				userele2.SetActive (true);
				ele2camera.SetActive (true);
				joysktick.StartCoroutine (elesound ());
				truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			}
		} else if (LevelController.levelcheck == 10) {
			if (MenuController.truckselection == 1) {
				trailercube.SetActive (true);
				truckanimalcheckpoint.SetActive (true);
				truck.GetComponent<Rigidbody> ().isKinematic = true;
				trailer.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				usergoat.SetActive (true);
				goatcamera.SetActive (true);
				// goatsound waits seven seconds, so the goat call comes about 3 + 7 = 10 seconds
				// after entry.
				joysktick.StartCoroutine (goatsound ());
				truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 2) {
				trailercube_1_.SetActive (true);
				truckanimalcheckpoint_1_.SetActive (true);
				truck_1_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_1_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_1_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				usergoat.SetActive (true);
				goatcamera.SetActive (true);
				joysktick.StartCoroutine (goatsound ());
				truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			} else if (MenuController.truckselection == 3) {
				trailercube_2_.SetActive (true);
				truckanimalcheckpoint_2_.SetActive (true);
				truck_2_.GetComponent<Rigidbody> ().isKinematic = true;
				trailer_2_.GetComponent<Rigidbody> ().isKinematic = true;
				truckcamera_2_.SetActive (false);
				joysktick.enabled = true;
				joystickback.enabled = true;
				usergoat.SetActive (true);
				goatcamera.SetActive (true);
				joysktick.StartCoroutine (goatsound ());
				truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 0;
			}
		}
	}
	/// <summary>
	/// Each sound coroutine waits a fixed number of seconds and then plays one AudioSource once.
	/// Stopping the coroutine during the wait, for example by deactivating its host, means the clip
	/// never plays.
	/// </summary>
	IEnumerator elesound () {
		yield return new WaitForSeconds (5);
		elephant.Play ();
	}
	/// <summary>
	/// The four-second wait here is the shortest of the delays used by the level branches.
	/// </summary>
	IEnumerator cowsound () {
		yield return new WaitForSeconds (4);
		cow.Play ();
	}
	/// <summary>
	/// The seven-second wait is shared with boarsound, the longest of the delays used by the level
	/// branches.
	/// </summary>
	IEnumerator goatsound () {
		yield return new WaitForSeconds (7);
		goat.Play ();
	}
	/// <summary>
	/// Started only by the level 7 branches. It waits five seconds, the same as elesound.
	/// </summary>
	IEnumerator lionsound () {
		yield return new WaitForSeconds (5);
		lion.Play ();
	}
	IEnumerator bearsound () {
		yield return new WaitForSeconds (6);
		bear.Play ();
	}
	/// <summary>
	/// Started only by the level 5 branches.
	/// </summary>
	IEnumerator boarsound () {
		yield return new WaitForSeconds (7);
		boar.Play ();
	}
	IEnumerator foxsound () {
		yield return new WaitForSeconds (5);
		fox.Play ();
	}
	IEnumerator zebrasound () {
		yield return new WaitForSeconds (6);
		zebra.Play ();
	}
}
