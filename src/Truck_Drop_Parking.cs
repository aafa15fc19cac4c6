/*
 * Turns a trigger zone into a timed parking spot where the driven truck hands over to an animal
 * the player controls for the current level. Each frame, Update copies the world position of the
 * animal riding in the selected truck into a Vector3 field, choosing the field by
 * LevelController.levelcheck and MenuController.truckselection. While colliders stay inside,
 * OnTriggerStay keeps starting a level-specific coroutine. That coroutine waits 3 seconds, then
 * freezes truck and trailer, hides the riding animal, moves the player's animal marker to the
 * recorded position, swaps cameras and controls, and deactivates this zone. Leaving the zone stops
 * every pending coroutine, and each handover starts a delayed animal call on the joystick image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Truck_Drop_Parking : MonoBehaviour
{

    /// <summary>
    /// Objects used when truckselection is 1: the truck, its camera, its trailer, trailercube and
    /// one riding animal per species. At handover the truck and trailer become kinematic, the
    /// camera is switched off, trailercube is switched on and the riding animal is hidden.
    /// </summary>
    public GameObject truck;
    public GameObject truckcamera;
    /// <summary>
    /// There is one truckcontrol for all three truck selections, and every handover branch switches
    /// this same object off.
    /// </summary>
    public GameObject truckcontrol;
    public GameObject trailer;
    public GameObject trailercube;
    public GameObject truckcow;
    public GameObject truckele;
    public GameObject truckboar;
    public GameObject truckfox;
    public GameObject trucklion;
    public GameObject truckbear;
    public GameObject truckzebra;
    public GameObject truckele2;
    public GameObject truckgoat;

    /// <summary>
    /// Last world positions of the riding animals in truck 1. Update rewrites the ones for the
    /// current level each frame, so a value set in the Inspector only lasts until the first frame
    /// of the level that copies that species.
    /// </summary>
    public Vector3 truckcowposition;
    public Vector3 truckeleposition;
    public Vector3 truckboarposition;
    public Vector3 truckfoxposition;
    public Vector3 trucklionposition;
    public Vector3 truckbearposition;
    public Vector3 truckzebraposition;
    public Vector3 truckele2position;
    public Vector3 truckgoatposition;

    /// <summary>
    /// The same set for truckselection 2. The suffix runs one behind the selection number:
    /// selection 2 uses the _1_ objects and selection 3 uses the _2_ objects.
    /// </summary>
    public GameObject truck_1_;
    public GameObject truckcamera_1_;


    public GameObject trailer_1_;
    public GameObject trailercube_1_;
    public GameObject truckcow_1_;
    public GameObject truckele_1_;
    public GameObject truckboar_1_;
    public GameObject truckfox_1_;
    public GameObject trucklion_1_;
    public GameObject truckbear_1_;
    public GameObject truckzebra_1_;
    public GameObject truckele2_1_;
    public GameObject truckgoat_1_;

    /// <summary>
    /// Positions for truckselection 2, filled by Update from the _1_ animals in the same way as the
    /// unsuffixed fields.
    /// </summary>
    public Vector3 truckcowposition_1_;
    public Vector3 truckeleposition_1_;
    public Vector3 truckboarposition_1_;
    public Vector3 truckfoxposition_1_;
    public Vector3 trucklionposition_1_;
    public Vector3 truckbearposition_1_;
    public Vector3 truckzebraposition_1_;
    public Vector3 truckele2position_1_;
    public Vector3 truckgoatposition_1_;


    /// <summary>
    /// The set for truckselection 3, handled identically to the other two by the third branch of
    /// every method.
    /// </summary>
    public GameObject truck_2_;
    public GameObject truckcamera_2_;

    public GameObject trailer_2_;
    public GameObject trailercube_2_;
    public GameObject truckcow_2_;
    public GameObject truckele_2_;
    public GameObject truckboar_2_;
    public GameObject truckfox_2_;
    public GameObject trucklion_2_;
    public GameObject truckbear_2_;
    public GameObject truckzebra_2_;
    public GameObject truckele2_2_;
    public GameObject truckgoat_2_;

    /// <summary>
    /// Positions for truckselection 3, copied from the _2_ animals.
    /// </summary>
    public Vector3 truckcowposition_2_;
    public Vector3 truckeleposition_2_;
    public Vector3 truckboarposition_2_;
    public Vector3 truckfoxposition_2_;
    public Vector3 trucklionposition_2_;
    public Vector3 truckbearposition_2_;
    public Vector3 truckzebraposition_2_;
    public Vector3 truckele2position_2_;
    public Vector3 truckgoatposition_2_;

    /// <summary>
    /// Each handover activates exactly one of these: point1 at level 2, point2 at level 4, point3
    /// at level 6 and point4 at level 8. At level 9 the two zones activate _5_1 and _5_2, and at
    /// level 10 they activate _6_1 and _6_2.
    /// </summary>
    public GameObject animal_drop_point1;
    public GameObject animal_drop_point2;
    public GameObject animal_drop_point3;
    public GameObject animal_drop_point4;
    public GameObject animal_drop_point_5_1;
    public GameObject animal_drop_point_5_2;
    public GameObject animal_drop_point_6_1;
    public GameObject animal_drop_point_6_2;
    /// <summary>
    /// The player's animals and their cameras, shared by all three trucks. A handover switches on
    /// the pair for the species it unloads. The level 10 cow handover reuses the same cow pair as
    /// level 2.
    /// </summary>
    public GameObject usercow;
    public GameObject apnaele;
    public GameObject cowcamera;
    public GameObject elecamera;
    public GameObject apnalion;
    public GameObject lioncamera;
    public GameObject foxcamera;
    public GameObject apnafox;
    public GameObject ele2camera;
    public GameObject apnaele2;
    public GameObject bearcamera;
    public GameObject apnabear;

    /// <summary>
    /// These are the transforms moved to the recorded riding-animal position at handover. The
    /// animal objects above are switched on separately, in the same step.
    /// </summary>
    public GameObject usercowposition;
    public GameObject usereleposition;
    public GameObject userboarposition;
    public GameObject userfoxposition;
    public GameObject userlionposition;
    public GameObject userbearposition;
    public GameObject userzebraposition;
    public GameObject userele2position;
    public GameObject usergoatposition;
    /// <summary>
    /// Besides being enabled at handover, joysktick is the component the animal-call coroutines are
    /// started on. Because of that, StopAllCoroutines on this zone cannot cancel a call that has
    /// already been started.
    /// </summary>
    public Image joysktick, joystickback;
    public GameObject goatcamera;
    public GameObject apnigoat;
    /// <summary>
    /// Each sound coroutine plays one of these once, after its own delay.
    /// </summary>
    public AudioSource elephant, cow, goat, lion, boar, bear, zebra, fox;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        // Only the branch for the level in play copies positions, and only for the selected truck.
        // Any other levelcheck value, or a truckselection outside 1 to 3, leaves every field
        // untouched. Coroutines waiting on WaitForSeconds resume after Update in the same frame,
        // so a handover reads the position copied in that frame. Once the zone deactivates itself,
        // Update stops and the fields keep their last values.
        if (LevelController.levelcheck == 2)
        {
            if (MenuController.truckselection == 1)
            {
                // Level 2 carries a cow, and activecheck_2 reads this value.
                truckcowposition = truckcow.transform.position;
            }
            else if (MenuController.truckselection == 2)
            {
                truckcowposition_1_ = truckcow_1_.transform.position;
            }
            else if (MenuController.truckselection == 3)
            {
                truckcowposition_2_ = truckcow_2_.transform.position;
            }
        }
        else if (LevelController.levelcheck == 4)
        {
            if (MenuController.truckselection == 1)
            {
                // Level 4 carries an elephant, and activecheck_4 reads this value.
                truckeleposition = truckele.transform.position;
            }
            else if (MenuController.truckselection == 2)
            {
                truckeleposition_1_ = truckele_1_.transform.position;
            }
            else if (MenuController.truckselection == 3)
            {
                truckeleposition_2_ = truckele_2_.transform.position;
            }

        }
        else if (LevelController.levelcheck == 6)
        {
            if (MenuController.truckselection == 1)
            {
                // Level 6 carries a fox, and activecheck_6 reads this value.
                truckfoxposition = truckfox.transform.position;

            }
            else if (MenuController.truckselection == 2)
            {
                truckfoxposition_1_ = truckfox_1_.transform.position;
            }
            else if (MenuController.truckselection == 3)
            {
                truckfoxposition_2_ = truckfox_2_.transform.position;
            }


        }
        else if (LevelController.levelcheck == 8)
        {
            if (MenuController.truckselection == 1)
            {
                // At level 8, all three positions for the selected truck are copied each frame,
                // and activecheck_8 places the bear marker from the bear value.
                trucklionposition = trucklion.transform.position;
                truckbearposition = truckbear.transform.position;
                truckzebraposition = truckzebra.transform.position;
            }
            else if (MenuController.truckselection == 2)
            {
                trucklionposition_1_ = trucklion_1_.transform.position;
                truckbearposition_1_ = truckbear_1_.transform.position;
                truckzebraposition_1_ = truckzebra_1_.transform.position;
            }
            else if (MenuController.truckselection == 3)
            {
                trucklionposition_2_ = trucklion_2_.transform.position;
                truckbearposition_2_ = truckbear_2_.transform.position;
                truckzebraposition_2_ = truckzebra_2_.transform.position;
            }



        }
        else if (LevelController.levelcheck == 9)
        {
            if (MenuController.truckselection == 1)
            {
                // Level 9 has two zones, and each one runs this Update, so both copy the elephant
                // and fox positions. level9_1 reads the elephant field and level9_2 reads the fox
                // field.
                truckeleposition = truckele.transform.position;
                truckfoxposition = truckfox.transform.position;
            }
            else if (MenuController.truckselection == 2)
            {
                truckeleposition_1_ = truckele_1_.transform.position;
                truckfoxposition_1_ = truckfox_1_.transform.position;
            }
            else if (MenuController.truckselection == 3)
            {
                truckeleposition_2_ = truckele_2_.transform.position;
                truckfoxposition_2_ = truckfox_2_.transform.position;
            }


        }
        else if (LevelController.levelcheck == 10)
        {
            if (MenuController.truckselection == 1)
            {
                // Both level 10 zones copy goat and cow positions. level10_1 reads the goat field
                // and level10_2 reads the cow field.
                truckgoatposition = truckgoat.transform.position;
                truckcowposition = truckcow.transform.position;
            }
            else if (MenuController.truckselection == 2)
            {
                truckgoatposition_1_ = truckgoat_1_.transform.position;
                truckcowposition_1_ = truckcow_1_.transform.position;
            }
            else if (MenuController.truckselection == 3)
            {
                truckgoatposition_2_ = truckgoat_2_.transform.position;
                truckcowposition_2_ = truckcow_2_.transform.position;
            }
        }



    }

    /// <summary>
    /// Unity calls this every physics step for each collider inside the trigger, so one new
    /// coroutine starts per collider per step. At the default 0.02 s fixed step, about 150 copies
    /// are pending by the time the first one finishes. The collider argument is never examined, so
    /// any collider in the zone counts. For example, a truck enters at t = 0, leaves at 2 and
    /// re-enters at 2.5: the handover then happens at 5.5.
    /// </summary>
    void OnTriggerStay(Collider drop)
    {

        if (LevelController.levelcheck == 2)
        {
            StartCoroutine(activecheck_2());
        }
        else if (LevelController.levelcheck == 4)
        {
            StartCoroutine(activecheck_4());
        }
        else if (LevelController.levelcheck == 6)
        {
            StartCoroutine(activecheck_6());
        }
        else if (LevelController.levelcheck == 8)
        {
            StartCoroutine(activecheck_8());

        }
        else if (LevelController.levelcheck == 9)
        {
            // The two level 9 zones are told apart by tag. Only the exact tag "9leveldrop1" runs
            // level9_1; any other tag, including Untagged, runs level9_2.
            if (this.gameObject.tag == "9leveldrop1")
            {
                StartCoroutine(level9_1());
            }
            else
            {
                StartCoroutine(level9_2());
            }
        }
        else if (LevelController.levelcheck == 10)
        {
            // Level 10 uses the same tag switch: exactly "10level1" runs level10_1, and everything
            // else runs level10_2.
            if (this.gameObject.tag == "10level1")
            {
                StartCoroutine(level10_1());
            }
            else
            {
                StartCoroutine(level10_2());
            }
        }

    }

    /// <summary>
    /// A collider leaving the zone cancels the copies still waiting, so the handover needs 3
    /// seconds of staying parked. Whatever is still inside starts new ones on the next step.
    /// </summary>
    void OnTriggerExit(Collider drop)
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// Level 2 handover for the cow. The three branches differ only in which truck set they touch.
    /// If truckselection is outside 1 to 3, the wait ends and nothing happens, so the zone stays
    /// active and later copies try again.
    /// </summary>
    IEnumerator activecheck_2()
    {
        // This wait is the dwell time. Because OnTriggerStay keeps starting copies, the first copy
        // to finish does the handover, 3 seconds after first contact unless the truck left the
        // zone in between.
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {

            // A kinematic Rigidbody is no longer moved by forces or collisions, so the parked
            // truck and trailer stay where they stopped while the player controls the animal.
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            truckcow.SetActive(false);
            // The value comes from the field Update filled this frame, not from truckcow's
            // transform. That is why hiding truckcow on the line before does not affect where the
            // marker goes.
            usercowposition.transform.position = truckcowposition;
            // Deactivating this zone stops OnTriggerStay and Update on it. It also halts the other
            // activecheck copies that are still waiting, so the handover does not repeat. The
            // animal calls run on the joystick, which stays active.
            gameObject.SetActive(false);
            animal_drop_point1.SetActive(true);
            cowcamera.SetActive(true);
            usercow.SetActive(true);
            // Turning truckcontrol off and the two joystick images on moves input from the truck
            // to the animal.
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            // cowsound waits 6 seconds, so the cow call comes 9 seconds after the truck first
            // stayed in the zone (3 s dwell plus 6 s).
            joysktick.StartCoroutine(cowsound());
            // This level mutes the engine through its maximum volume. Both level 10 coroutines
            // disable the RCCCreateAudioSource component instead.
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch: the same steps on the _1_ objects. The drop point, camera, usercow,
            // truckcontrol and joystick are the same objects in all three branches.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            truckcow_1_.SetActive(false);
            usercowposition.transform.position = truckcowposition_1_;
            gameObject.SetActive(false);
            animal_drop_point1.SetActive(true);
            cowcamera.SetActive(true);
            usercow.SetActive(true);
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            joysktick.StartCoroutine(cowsound());
            truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch: the same steps on the _2_ objects, placing the marker from
            // truckcowposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            truckcow_2_.SetActive(false);
            usercowposition.transform.position = truckcowposition_2_;
            gameObject.SetActive(false);
            animal_drop_point1.SetActive(true);
            cowcamera.SetActive(true);
            usercow.SetActive(true);
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            joysktick.StartCoroutine(cowsound());
            truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }

    }
    /// <summary>
    /// Level 4 handover for the elephant. It follows the same sequence as level 2 but activates
    /// drop point 2, elecamera and apnaele.
    /// </summary>
    IEnumerator activecheck_4()
    {
        // This is the same 3-second dwell as level 2, and it is reset by OnTriggerExit in the same
        // way.
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            truckele.SetActive(false);
            // The field was copied from truckele by Update at level 4, just before truckele was
            // hidden on the line above.
            usereleposition.transform.position = truckeleposition;
            gameObject.SetActive(false);
            animal_drop_point2.SetActive(true);
            elecamera.SetActive(true);
            apnaele.SetActive(true);
            // elesound waits 5 seconds, so the elephant call comes 8 seconds after parking began.
            joysktick.StartCoroutine(elesound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch, using the _1_ truck, trailer, camera and elephant, and
            // truckeleposition_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            truckele_1_.SetActive(false);
            usereleposition.transform.position = truckeleposition_1_;
            gameObject.SetActive(false);
            animal_drop_point2.SetActive(true);
            elecamera.SetActive(true);
            apnaele.SetActive(true);
            joysktick.StartCoroutine(elesound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, using the _2_ objects and truckeleposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            truckele_2_.SetActive(false);
            usereleposition.transform.position = truckeleposition_2_;
            gameObject.SetActive(false);
            animal_drop_point2.SetActive(true);
            elecamera.SetActive(true);
            apnaele.SetActive(true);
            joysktick.StartCoroutine(elesound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }

    }
    /// <summary>
    /// Level 6 handover for the fox. It activates drop point 3, foxcamera and apnafox, and foxsound
    /// plays 5 seconds later.
    /// </summary>
    IEnumerator activecheck_6()
    {
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            truckfox.SetActive(false);
            // The marker goes to the fox position Update copied at level 6 for truck 1.
            userfoxposition.transform.position = truckfoxposition;
            gameObject.SetActive(false);
            animal_drop_point3.SetActive(true);
            foxcamera.SetActive(true);
            apnafox.SetActive(true);
            joysktick.StartCoroutine(foxsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;

        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch, using the _1_ objects and truckfoxposition_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            truckfox_1_.SetActive(false);
            userfoxposition.transform.position = truckfoxposition_1_;
            gameObject.SetActive(false);
            animal_drop_point3.SetActive(true);
            foxcamera.SetActive(true);
            apnafox.SetActive(true);
            joysktick.StartCoroutine(foxsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, using the _2_ objects and truckfoxposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            truckfox_2_.SetActive(false);
            userfoxposition.transform.position = truckfoxposition_2_;
            gameObject.SetActive(false);
            animal_drop_point3.SetActive(true);
            foxcamera.SetActive(true);
            apnafox.SetActive(true);
            joysktick.StartCoroutine(foxsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }

    }
    /// <summary>
    /// Level 8 handover for the bear. It activates drop point 4, bearcamera and apnabear, and
    /// bearsound plays 6 seconds later, 9 seconds after parking began.
    /// </summary>
    IEnumerator activecheck_8()
    {
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {

            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            truckbear.SetActive(false);
            // Only the bear marker is moved. It takes the position recorded from truckbear at
            // level 8.
            userbearposition.transform.position = truckbearposition;
            gameObject.SetActive(false);
            animal_drop_point4.SetActive(true);
            bearcamera.SetActive(true);
            apnabear.SetActive(true);
            joysktick.StartCoroutine(bearsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch, using the _1_ objects and truckbearposition_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            truckbear_1_.SetActive(false);
            userbearposition.transform.position = truckbearposition_1_;
            gameObject.SetActive(false);
            animal_drop_point4.SetActive(true);
            bearcamera.SetActive(true);
            apnabear.SetActive(true);
            joysktick.StartCoroutine(bearsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, using the _2_ objects and truckbearposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            truckbear_2_.SetActive(false);
            userbearposition.transform.position = truckbearposition_2_;
            gameObject.SetActive(false);
            animal_drop_point4.SetActive(true);
            bearcamera.SetActive(true);
            apnabear.SetActive(true);
            joysktick.StartCoroutine(bearsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }


    }
    /// <summary>
    /// Handover for the level 9 zone tagged "9leveldrop1". It hides the truck's ele2 object,
    /// activates ele2camera, apnaele2 and drop point _5_1, and plays the elephant call after 5
    /// seconds.
    /// </summary>
    IEnumerator level9_1()
    {
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            truckele2.SetActive(false);
            trailercube.SetActive(true);
            // userele2position is set from truckeleposition, which Update copies from truckele at
            // level 9, not from the truckele2 object hidden two lines above.
            userele2position.transform.position = truckeleposition;
            gameObject.SetActive(false);
            truckcontrol.SetActive(false);
            ele2camera.SetActive(true);
            apnaele2.SetActive(true);
            joysktick.StartCoroutine(elesound());
            joysktick.enabled = true;
            joystickback.enabled = true;
            animal_drop_point_5_1.SetActive(true);
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch, hiding truckele2_1_ and reading truckeleposition_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            truckele2_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            userele2position.transform.position = truckeleposition_1_;
            gameObject.SetActive(false);
            truckcontrol.SetActive(false);
            ele2camera.SetActive(true);
            apnaele2.SetActive(true);
            joysktick.StartCoroutine(elesound());
            joysktick.enabled = true;
            joystickback.enabled = true;
            animal_drop_point_5_1.SetActive(true);
            truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, hiding truckele2_2_ and reading truckeleposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            truckele2_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            userele2position.transform.position = truckeleposition_2_;
            gameObject.SetActive(false);
            truckcontrol.SetActive(false);
            ele2camera.SetActive(true);
            apnaele2.SetActive(true);
            joysktick.StartCoroutine(elesound());
            joysktick.enabled = true;
            joystickback.enabled = true;
            animal_drop_point_5_1.SetActive(true);
            truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }


    }
    /// <summary>
    /// Handover for the other level 9 zone. It reuses the level 6 fox objects (foxcamera, apnafox,
    /// userfoxposition) but activates drop point _5_2.
    /// </summary>
    IEnumerator level9_2()
    {
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            // Here the marker is moved before truckfox is hidden. Since the value comes from the
            // recorded field, the order of these two lines does not change the result.
            userfoxposition.transform.position = truckfoxposition;
            truckfox.SetActive(false);
            gameObject.SetActive(false);
            animal_drop_point_5_2.SetActive(true);
            foxcamera.SetActive(true);
            apnafox.SetActive(true);
            joysktick.StartCoroutine(foxsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;

        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch, using the _1_ objects and truckfoxposition_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            userfoxposition.transform.position = truckfoxposition_1_;
            truckfox_1_.SetActive(false);
            gameObject.SetActive(false);
            animal_drop_point_5_2.SetActive(true);
            foxcamera.SetActive(true);
            apnafox.SetActive(true);
            joysktick.StartCoroutine(foxsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_1_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, using the _2_ objects and truckfoxposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            userfoxposition.transform.position = truckfoxposition_2_;
            truckfox_2_.SetActive(false);
            gameObject.SetActive(false);
            animal_drop_point_5_2.SetActive(true);
            foxcamera.SetActive(true);
            apnafox.SetActive(true);
            joysktick.StartCoroutine(foxsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_2_.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        }

    }
    /// <summary>
    /// Handover for the level 10 zone tagged "10level1", for the goat. It activates drop point
    /// _6_1, goatcamera and apnigoat, and goatsound plays 7 seconds later, 10 seconds after parking
    /// began.
    /// </summary>
    IEnumerator level10_1()
    {
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            truckgoat.SetActive(false);
            usergoatposition.transform.position = truckgoatposition;
            gameObject.SetActive(false);
            animal_drop_point_6_1.SetActive(true);
            goatcamera.SetActive(true);
            apnigoat.SetActive(true);
            joysktick.StartCoroutine(goatsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            // At level 10 the engine sound is handled by disabling the truck's
            // RCCCreateAudioSource component rather than by setting maxEngineSoundVolume to zero.
            truck.GetComponent<RCCCreateAudioSource>().enabled = false;
        }
        else if (MenuController.truckselection == 2)
        {
            // Truck 2 branch, using the _1_ objects and truckgoatposition_1_, and disabling the
            // audio component on truck_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            truckgoat_1_.SetActive(false);
            usergoatposition.transform.position = truckgoatposition_1_;
            gameObject.SetActive(false);
            animal_drop_point_6_1.SetActive(true);
            goatcamera.SetActive(true);
            apnigoat.SetActive(true);
            joysktick.StartCoroutine(goatsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_1_.GetComponent<RCCCreateAudioSource>().enabled = false;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, using the _2_ objects and truckgoatposition_2_, and disabling the
            // audio component on truck_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            truckgoat_2_.SetActive(false);
            usergoatposition.transform.position = truckgoatposition_2_;
            gameObject.SetActive(false);
            animal_drop_point_6_1.SetActive(true);
            goatcamera.SetActive(true);
            apnigoat.SetActive(true);
            joysktick.StartCoroutine(goatsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_2_.GetComponent<RCCCreateAudioSource>().enabled = false;
        }

    }
    /// <summary>
    /// Handover for the other level 10 zone, for the cow. It uses the same usercowposition,
    /// cowcamera and usercow as level 2, but activates drop point _6_2 and silences the engine as
    /// the other level 10 zone does.
    /// </summary>
    IEnumerator level10_2()
    {
        yield return new WaitForSeconds(3);
        if (MenuController.truckselection == 1)
        {
            truck.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera.SetActive(false);
            trailercube.SetActive(true);
            truckcow.SetActive(false);
            usercowposition .transform.position = truckcowposition;
            gameObject.SetActive(false);
            animal_drop_point_6_2.SetActive(true);
            cowcamera.SetActive(true);
            usercow.SetActive(true);
            joysktick.StartCoroutine(cowsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;

            truck.GetComponent<RCCCreateAudioSource>().enabled = false;

        }
        else if (MenuController.truckselection == 2)
        {

            // Truck 2 branch, using the _1_ objects and truckcowposition_1_.
            truck_1_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_1_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_1_.SetActive(false);
            trailercube_1_.SetActive(true);
            truckcow_1_.SetActive(false);
            usercowposition.transform.position = truckcowposition_1_;
            gameObject.SetActive(false);
            animal_drop_point_6_2.SetActive(true);
            cowcamera.SetActive(true);
            usercow.SetActive(true);
            joysktick.StartCoroutine(cowsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_1_.GetComponent<RCCCreateAudioSource>().enabled = false;
        }
        else if (MenuController.truckselection == 3)
        {
            // Truck 3 branch, using the _2_ objects and truckcowposition_2_.
            truck_2_.GetComponent<Rigidbody>().isKinematic = true;
            trailer_2_.GetComponent<Rigidbody>().isKinematic = true;
            truckcamera_2_.SetActive(false);
            trailercube_2_.SetActive(true);
            truckcow_2_.SetActive(false);
            usercowposition.transform.position = truckcowposition_2_;
            gameObject.SetActive(false);
            animal_drop_point_6_2.SetActive(true);
            cowcamera.SetActive(true);
            usercow.SetActive(true);
            joysktick.StartCoroutine(cowsound());
            truckcontrol.SetActive(false);
            joysktick.enabled = true;
            joystickback.enabled = true;
            truck_2_.GetComponent<RCCCreateAudioSource>().enabled = false;
        }

    }
    /// <summary>
    /// The elephant call is shared by level 4 and the "9leveldrop1" zone. It plays once, 5 seconds
    /// after it is started. WaitForSeconds counts scaled time, so with Time.timeScale at 0 the call
    /// waits until time runs again.
    /// </summary>
    IEnumerator elesound()
    {
        yield return new WaitForSeconds(5);
        elephant.Play();
    }
    /// <summary>
    /// Plays the cow call once, 6 seconds after starting. It is used by the level 2 and level 10
    /// cow handovers.
    /// </summary>
    IEnumerator cowsound()
    {
        yield return new WaitForSeconds(6);
        cow.Play();
    }
    /// <summary>
    /// Plays the goat call once, 7 seconds after starting.
    /// </summary>
    IEnumerator goatsound()
    {
        yield return new WaitForSeconds(7);
        goat.Play();
    }
    /// <summary>
    /// Plays the lion call once, 5 seconds after starting.
    /// </summary>
    IEnumerator lionsound()
    {
        yield return new WaitForSeconds(5);
        lion.Play();
    }
    /// <summary>
    /// Plays the bear call once, 6 seconds after starting.
    /// </summary>
    IEnumerator bearsound()
    {
        yield return new WaitForSeconds(6);
        bear.Play();
    }
    /// <summary>
    /// Plays the boar call once, 7 seconds after starting.
    /// </summary>
    IEnumerator boarsound()
    {
        yield return new WaitForSeconds(7);
        boar.Play();
    }
    /// <summary>
    /// Plays the fox call once, 5 seconds after starting. It is used by level 6 and by the second
    /// level 9 zone.
    /// </summary>
    IEnumerator foxsound()
    {
        yield return new WaitForSeconds(5);
        fox.Play();
    }
    /// <summary>
    /// Plays the zebra call once, 6 seconds after starting.
    /// </summary>
    IEnumerator zebrasound()
    {
        yield return new WaitForSeconds(6);
        zebra.Play();
    }
}
