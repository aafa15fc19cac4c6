/*
 * Drives the animal-loading steps of a truck mission when a collider enters this trigger.
 * OnTriggerEnter reads the static LevelController.levelcheck and, on some levels, the entering
 * collider's tag, then starts one coroutine. After a 2-second wait, each coroutine either shows
 * the completion panel or switches to the next animal's camera and object. On some levels it
 * instead hands control back to the truck. MenuController.truckselection picks which of three
 * truck field sets is changed. Sound coroutines play the next animal's AudioSource after a further
 * delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Truck_CPoint_False : MonoBehaviour
{
	/// <summary>
	/// First of three parallel truck sets: fields with no suffix are used when
	/// MenuController.truckselection is 1, the _1_ set when it is 2 and the _2_ set when it is 3,
	/// so the three sets must be wired alike in the Inspector.
	/// </summary>
	public GameObject truck, truckcamera, trailer, trailercube, truckcow, truckele, truckboar,
		truckfox, trucklion, truckzebra, truckbea, truckgoat;
	public GameObject truck_1_, truckcamera_1_, trailer_1_, trailercube_1_, truckcow_1_, truckele_1_, truckboar_1_,
	truckfox_1_, trucklion_1_, truckzebra_1_, truckbea_1_, truckgoat_1_;
	public GameObject truck_2_, truckcamera_2_, trailer_2_, trailercube_2_, truckcow_2_, truckele_2_, truckboar_2_,
	truckfox_2_, trucklion_2_, truckzebra_2_, truckbea_2_, truckgoat_2_;
	/// <summary>
	/// Both joystick images are switched together so the on-screen stick and its backing always
	/// show or hide as one.
	/// </summary>
	public Image joysktick;
	public GameObject cowcamera, apnicow;
	public static float animalcheck = 0;
	public GameObject elecamera, apnaele;
	public GameObject boarcamera, apnaboar;
	public GameObject foxcamera, apnifox;
	public GameObject lioncamera, apnalion;
	public GameObject zebracamera, apnazebra;
	public GameObject bearcamera, apnabear;
	public GameObject goatcamera, apnigoat;
	public GameObject compltpanel;
	public GameObject ele2camera, apnaele2;
	public GameObject dropping_9_1, dropping_10_1, dropping_10_2;
	public GameObject truckcontrol;

	/// <summary>
	/// Each source is played only by its matching sound coroutine below, after a fixed delay.
	/// </summary>
	public AudioSource elephant, cow, goat, lion, boar, bear, zebra, fox;

	public Image joystickback;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
	

	}
	/// <summary>
	/// Only one level branch can run, since levelcheck holds one value. On levels 1 and 3 any
	/// collider finishes the level. On levels 9 and 10 a tag with no branch does nothing.
	/// </summary>
	void OnTriggerEnter(Collider animals)
	{
		// Each finishing branch stores a float under the next level's key, for example level 1
		// stores 2 under "L2", and sets GameController.complete.
		if (LevelController.levelcheck == 1)
		{
			StartCoroutine(activecheck_1_4());
			GameController.complete = true;
			PlayerPrefs.SetFloat("L2", 2);
		}
		else if (LevelController.levelcheck == 3)
		{
			StartCoroutine(activecheck_1_4());
			GameController.complete = true;
			PlayerPrefs.SetFloat("L4", 4);
		}
		else if (LevelController.levelcheck == 5)
		{
			// On level 5 the boar is the first load; any other tagged collider after it finishes
			// the level.
			if (animals.tag == "Userboar")
			{
				StartCoroutine(activecheck_5_boar());
			}
			else
			{
				StartCoroutine(activecheck_1_4());
				PlayerPrefs.SetFloat("L6", 6);
				GameController.complete = true;
			}
		}
		// On level 7 the lion is loaded first, then the zebra, and any other collider finishes the
		// level.
		if (LevelController.levelcheck == 7)
		{
			if (animals.tag == "Userlion")
			{
				StartCoroutine(activecheck_7_lion());

			}
			else if (animals.tag == "Userzebra")
			{
				StartCoroutine(activecheck_7_zebra());
			}
			else
			{
				StartCoroutine(activecheck_1_4());
				PlayerPrefs.SetFloat("L8", 8);
				GameController.complete = true;
			}
		}
		// On level 9 the order is ele2, then boar (sharing the level-5 boar step), then fox, which
		// returns driving to the truck.
		if (LevelController.levelcheck == 9)
		{
			if (animals.tag == "Userele2")
			{
				StartCoroutine(activecheck_9_ele2());
			}
			else if (animals.tag == "Userboar")
			{
				StartCoroutine(activecheck_5_boar());
			}
			else if (animals.tag == "Userfox")
			{
				StartCoroutine(activecheck_9_fox());
			}
		}
		// Level 10 has two endings: the goat drop and the cow drop each reactivate driving, with
		// different dropping objects.
		if (LevelController.levelcheck == 10)
		{
			if (animals.tag == "Usergoat")
			{
				StartCoroutine(activecheck_10_goat());
			}
			else if (animals.tag == "UserCow")
			{
				StartCoroutine(activecheck_10_truck());
			}
		}
	}
	/// <summary>
	/// Shared completion step for every level that ends here. The 2-second delay lets the load
	/// finish on screen before the panel appears and this trigger is turned off.
	/// </summary>
	IEnumerator activecheck_1_4()
	{
		
		yield return new WaitForSeconds(2);
        compltpanel.SetActive(true);
		this.gameObject.SetActive(false);
		compltpanel.SetActive(true);
		joysktick.enabled = false;
		joystickback.enabled = false;
	}
	/// <summary>
	/// Freezes the selected truck and trailer by making their rigidbodies kinematic. It then shows
	/// the boar in the truck and switches the view to the fox.
	/// </summary>
	IEnumerator activecheck_5_boar()
	{
		yield return new WaitForSeconds(2);
		if (MenuController.truckselection == 1)
		{
			truck.GetComponent<Rigidbody>().isKinematic = true;
			trailer.GetComponent<Rigidbody>().isKinematic = true;
			truckboar.SetActive(true);

		}
		else if (MenuController.truckselection == 2)
		{
			truck_1_.GetComponent<Rigidbody>().isKinematic = true;
			trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
			truckboar_1_.SetActive(true);
		}
		else if (MenuController.truckselection == 3)
		{
			truck_2_.GetComponent<Rigidbody>().isKinematic = true;
			trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
			truckboar_2_.SetActive(true);
		}

		boarcamera.SetActive(false);
		apnaboar.SetActive(false);
		foxcamera.SetActive(true);
		apnifox.SetActive(true);
		// Started on this component, which stays active here, so the fox sound plays 5 seconds
		// later.
		StartCoroutine(foxsound());
	}
	IEnumerator activecheck_7_lion()
	{
		yield return new WaitForSeconds(2);
		// A truckselection value other than 1, 2 or 3 matches no branch, so no truck lion appears,
		// but the camera switch below still runs.
		if (MenuController.truckselection == 1)
		{
			trucklion.SetActive(true);
		}
		else if (MenuController.truckselection == 2)
		{
			trucklion_1_.SetActive(true);
		}
		else if (MenuController.truckselection == 3)
		{
			trucklion_2_.SetActive(true);
		}
		lioncamera.SetActive(false);
		apnalion.SetActive(false);
		zebracamera.SetActive(true);
		apnazebra.SetActive(true);
		joysktick.enabled = true;
		joystickback.enabled = enabled;
		StartCoroutine(zebrasound());
	}
	/// <summary>
	/// Loads the zebra on level 7 and moves the view to the bear. The bear sound plays 6 seconds
	/// after that.
	/// </summary>
	IEnumerator activecheck_7_zebra()
	{
		yield return new WaitForSeconds(2);
		if (MenuController.truckselection == 1)
		{
			truckzebra.SetActive(true);
		}
		else if (MenuController.truckselection == 2)
		{
			truckzebra_1_.SetActive(true);
		}
		else if (MenuController.truckselection == 3)
		{
			truckzebra_2_.SetActive(true);
		}
		zebracamera.SetActive(false);
		apnazebra.SetActive(false);
		joysktick.enabled = true;
		joystickback.enabled = true;
		bearcamera.SetActive(true);
		apnabear.SetActive(true);
		StartCoroutine(bearsound());
	}
	/// <summary>
	/// Loads the elephant on level 9 and moves to the boar. The truck stays kinematic until the fox
	/// step frees it.
	/// </summary>
	IEnumerator activecheck_9_ele2()
	{
		yield return new WaitForSeconds(2);
		if (MenuController.truckselection == 1)
		{
			truckele.SetActive(true);
		}
		else if (MenuController.truckselection == 2)
		{
			truckele_1_.SetActive(true);
		}
		else if (MenuController.truckselection == 3)
		{
			truckele_2_.SetActive(true);
		}
		joysktick.enabled = true;
		joystickback.enabled = enabled;
		ele2camera.SetActive(false);
		apnaele2.SetActive(false);
		boarcamera.SetActive(true);
		apnaboar.SetActive(true);
		StartCoroutine(boarsound());
	}
	/// <summary>
	/// Last level-9 load: it undoes the boar step's kinematic freeze so the truck and trailer
	/// respond to physics again. It also restores engine volume, hides the trailer cube and shows
	/// the truck camera.
	/// </summary>
	IEnumerator activecheck_9_fox()
	{
		yield return new WaitForSeconds(2);
		if (MenuController.truckselection == 1)
		{
			trailercube.SetActive(false);
			truckcamera.SetActive(true);
			truck.GetComponent<Rigidbody>().isKinematic = false;
			trailer.GetComponent<Rigidbody>().isKinematic = false;
			truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1;
			truckfox.SetActive(true);
		}
		else if (MenuController.truckselection == 2)
		{
			trailercube_1_.SetActive(false);
			truckcamera_1_.SetActive(true);
			truck_1_.GetComponent<Rigidbody>().isKinematic = false;
			trailer_1_.GetComponent<Rigidbody>().isKinematic = false;
			truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1;
			truckfox_1_.SetActive(true);
		}
		else if (MenuController.truckselection == 3)
		{
			trailercube_2_.SetActive(false);
			truckcamera_2_.SetActive(true);
			truck_2_.GetComponent<Rigidbody>().isKinematic = false;
			trailer_2_.GetComponent<Rigidbody>().isKinematic = false;
			truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1;
			truckfox_2_.SetActive(true);
		}



		// Showing the next dropping object and enabling truckcontrol before this object is turned
		// off hands the player from loading back to driving.
		dropping_9_1.SetActive(true);
		this.gameObject.SetActive(false);
		truckcontrol.SetActive(true);
		apnifox.SetActive(false);
		foxcamera.SetActive(false);
		// The joystick is hidden because truckcontrol now handles driving. Its object stays
		// active, so the call runs on it now that this object is off.
		joysktick.enabled = false;
		joystickback.enabled = false;
		dropping_9_1.SetActive(true);
		joysktick.StartCoroutine(foxsound());
	}
	/// <summary>
	/// Goat ending of level 10: it frees the truck the same way as the fox step but leaves engine
	/// volume unchanged. It then shows dropping_10_1.
	/// </summary>
	IEnumerator activecheck_10_goat()
	{
		yield return new WaitForSeconds(2);
		if (MenuController.truckselection == 1)
		{
			trailercube.SetActive(false);
			truckgoat.SetActive(true);
			truckcamera.SetActive(true);
			truck.GetComponent<Rigidbody>().isKinematic = false;
			trailer.GetComponent<Rigidbody>().isKinematic = false;

		}
		else if (MenuController.truckselection == 2)
		{
			trailercube_1_.SetActive(false);
			truckgoat_1_.SetActive(true);
			truckcamera_1_.SetActive(true);
			truck_1_.GetComponent<Rigidbody>().isKinematic = false;
			trailer_1_.GetComponent<Rigidbody>().isKinematic = false;
		}
		else if (MenuController.truckselection == 3)
		{
			trailercube_2_.SetActive(false);
			truckgoat_2_.SetActive(true);
			truckcamera_2_.SetActive(true);
			truck_2_.GetComponent<Rigidbody>().isKinematic = false;
			trailer_2_.GetComponent<Rigidbody>().isKinematic = false;
		}
		dropping_10_1.SetActive(true);
		this.gameObject.SetActive(false);
		truckcontrol.SetActive(true);
		apnigoat.SetActive(false);
		goatcamera.SetActive(false);
		joysktick.enabled = false;
		joystickback.enabled = false;
		// Started on the joystick image rather than this component because this object has just
		// been deactivated; the goat sound follows after 7 seconds.
		joysktick.StartCoroutine(goatsound());
	}

	/// <summary>
	/// Cow ending of level 10: it frees the truck and restores engine volume, then shows
	/// dropping_10_2. No animal sound is started afterwards.
	/// </summary>
	IEnumerator  activecheck_10_truck()
	{
		yield return new WaitForSeconds(2);
		if (MenuController.truckselection == 1)
		{
			truckcow.SetActive(true);
			trailercube.SetActive(false);
			truckcamera.SetActive(true);
			truck.GetComponent<Rigidbody>().isKinematic = false;
			trailer.GetComponent<Rigidbody>().isKinematic = false;
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1;

		}
		else if (MenuController.truckselection == 2)
		{
			truckcow_1_.SetActive(true);
			trailercube_1_.SetActive(false);
			truckcamera_1_.SetActive(true);
			truck_1_.GetComponent<Rigidbody>().isKinematic = false;
			trailer_1_.GetComponent<Rigidbody>().isKinematic = false;
			truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1;

		}
		else if (MenuController.truckselection == 3)
		{
			truckcow_2_.SetActive(true);
			trailercube_2_.SetActive(false);
			truckcamera_2_.SetActive(true);
			truck_2_.GetComponent<Rigidbody>().isKinematic = false;
			trailer_2_.GetComponent<Rigidbody>().isKinematic = false;
			truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1;
		}
		this.gameObject.SetActive(false);
		cowcamera.SetActive(false);
		apnicow.SetActive(false);
		truckcontrol.SetActive(true);
		dropping_10_2.SetActive(true);
		joysktick.enabled = false;
		joystickback.enabled = false;
	}
	/// <summary>
	/// Each sound coroutine only waits and then plays. Delays are 5 seconds for elephant, lion and
	/// fox, 6 for cow, bear and zebra, and 7 for goat and boar.
	/// </summary>
	IEnumerator elesound()
    {
		yield return new WaitForSeconds(5);
		elephant.Play();
    }
	IEnumerator cowsound()
	{
		yield return new WaitForSeconds(6);
		cow.Play();
	}
	IEnumerator goatsound()
	{
		yield return new WaitForSeconds(7);
		goat.Play();
	}
	IEnumerator lionsound()
	{
		yield return new WaitForSeconds(5);
		lion.Play();
	}
	IEnumerator bearsound()
	{
		yield return new WaitForSeconds(6);
		bear.Play();
	}
	IEnumerator boarsound()
	{
		yield return new WaitForSeconds(7);
		boar.Play();
	}
	IEnumerator foxsound()
	{
		yield return new WaitForSeconds(5);
		fox.Play();
	}
	IEnumerator zebrasound()
	{
		yield return new WaitForSeconds(6);
		zebra.Play();
	}
}
