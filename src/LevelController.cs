/*
 * Sets up a level scene once at startup. Start reads the static truck choice from MenuController
 * and the static levelcheck value, turns on one of three truck variants with its camera, then
 * activates the matching level root and moves that truck to a fixed spawn pose. Each truck variant
 * has its own parallel set of camera, control, trailer cube and loaded-animal objects, all chosen
 * by the same 1, 2 or 3 value, so every level branch repeats the same steps three times with
 * different fields. In some levels the animals start already loaded: the standalone animal and its
 * camera are hidden, the truck's copy is shown, and coroutines play the animal sounds after a
 * delay. Update is empty, so all the work happens in this single pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelController : MonoBehaviour
{
    /// <summary>
    /// Chooses which of the ten level branches Start takes. It is static, so its value belongs to
    /// the class rather than to this component and stays the same across scene loads for the life
    /// of the app. It is compared with whole numbers, so only the exact values 1 through 10 select
    /// a level.
    /// </summary>
    public static float levelcheck;
    /// <summary>
    /// Gates every truck placement block in Start. A block runs only while this is zero and then
    /// sets it to 1. A nonzero value set in the Inspector skips all placement, but the level root
    /// is still activated.
    /// </summary>
    public float stoprepeat;
    /// <summary>
    /// The three truck variants come first (truck, truck_1_, truck_2_). The unsuffixed camera,
    /// control, trailer cube and loaded-animal objects after them belong to truck, which is used
    /// when truckselection is 1.
    /// </summary>
    public GameObject truck, truck_1_, truck_2_, truckele, truckcamera, truckcontrol, trailercube, truckcow, truckboar, truckfox, trucklion, truckbear, truckzebra;
    /// <summary>
    /// Parts of truck_1_, used only when truckselection is 2. They mirror the unsuffixed set one
    /// for one.
    /// </summary>
    public GameObject truckele_1_, truckcamera_1_, truckcontrol_1_, trailercube_1_, truckcow_1_, truckboar_1_, truckfox_1_, trucklion_1_, truckbear_1_, truckzebra_1_;
    /// <summary>
    /// Parts of truck_2_, used only when truckselection is 3. They mirror the unsuffixed set one
    /// for one.
    /// </summary>
    public GameObject truckele_2_, truckcamera_2_, truckcontrol_2_, trailercube_2_, truckcow_2_, truckboar_2_, truckfox_2_, trucklion_2_, truckbear_2_, truckzebra_2_;
    /// <summary>
    /// Standalone animals and their cameras, paired by name. All three truck variants share them,
    /// and a level hides a pair when that animal starts out already loaded in the truck.
    /// </summary>
    public GameObject cowcamera, apnicow, elecamera, apnaele, boarcamera, apnaboar, foxcamera, apnifox, lioncamera, apnalion, bearcamera, apnabear, zebracamera, apnazebra;
    /// <summary>
    /// Root objects for levels 1 to 10. Start activates at most one of them, the one matching
    /// levelcheck.
    /// </summary>
    public GameObject level1, level2, level3,level4,level5,level6,level7,level8,level9,level10;
    /// <summary>
    /// Sources played by the delayed sound coroutines below, one per animal.
    /// </summary>
    public AudioSource elephant, cow , goat , lion , boar , bear , zebra , fox;
    /// <summary>
    /// UI images that every placement block disables, which stops them from being drawn.
    /// </summary>
    public UnityEngine.UI.Image joystick, joystickback;
    // Start is called before the first frame update
    void Start()
    {       
        // First pass: switch on the chosen truck and its camera before any level logic runs. A
        // truckselection outside 1 to 3 activates no truck here, and no placement block below
        // matches either. The level root is still turned on in that case.
        if (MenuController.truckselection == 1)
        {
            truck.SetActive(true);
            truckcamera.SetActive(true);
            // Only the first truck gets its engine sound volume set. The component is looked up
            // with GetComponent on each line, and a truck without RCCCarControllerV2 would throw a
            // NullReferenceException here.
            truck.GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 1f;
            truck.GetComponent<RCCCarControllerV2>().runEngineAtAwake =true;
        }
        else if (MenuController.truckselection == 2)
        {
            truck_1_.SetActive(true);
            truckcamera_1_.SetActive(true);
            truck_1_.GetComponent<RCCCarControllerV2>().runEngineAtAwake = true;
        }
        else if (MenuController.truckselection == 3)
        {
            truck_2_.SetActive(true);
            truckcamera_2_.SetActive(true);
            truck_2_.GetComponent<RCCCarControllerV2>().runEngineAtAwake = true;
        }
        // levelcheck is a float tested against whole numbers. A value such as 0, 11 or 2.5 matches
        // no branch, so no level root is activated, while the truck turned on in the first pass
        // stays active at its scene position.
        if (levelcheck == 1)
        {
            // The level root is activated before and independently of the stoprepeat check, so it
            // turns on even when placement is skipped.
            level1.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                // Start runs once per component instance and this block sets stoprepeat to 1 at
                // its end. The guard therefore skips the block only if stoprepeat was already
                // nonzero when the scene began.
                if (stoprepeat==0)
                {
                    // Hidden here and in every other placement block. No branch in this class
                    // turns the joystick images back on.
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // The truck and its camera are already active from the first pass, so calling
                    // SetActive(true) on them again changes nothing. The control object is
                    // switched on here for the first time.
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // Level 1 spawn pose: position (54, 2.84, 449) with a 46 degree turn about the
                    // vertical axis. Level 1 is the only level that leaves the trailer cube
                    // visible.
                    truck.transform.position = new Vector3(54,2.84f,449);
                    truck.transform.rotation = Quaternion.Euler(0f, 46f, 0f);
                    stoprepeat = 1;
                }
            }   
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(54, 2.84f, 449);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 46f, 0f);
                    stoprepeat = 1;
                }                
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(54, 2.84f, 449);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 46f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if(levelcheck == 2)
        {
            level2.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    // Level 2 sets the pose before the SetActive calls. A transform can be changed
                    // whether its object is active or not, so this order gives the same result as
                    // placing afterwards.
                    truck.transform.position = new Vector3(75, 9, 630);
                    truck.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // The trailer cube is hidden in levels 2 through 10.
                    trailercube.SetActive(false);
                    // The standalone cow and its camera are hidden and the cow already in the
                    // truck is shown, so the scene has only one cow.
                    cowcamera.SetActive(false);
                    apnicow.SetActive(false);
                    truckcow.SetActive(true);
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // cowsound waits six seconds and then plays the cow clip. The coroutine runs
                    // on this component, so it stops without playing if this GameObject is
                    // disabled or destroyed first.
                    StartCoroutine(cowsound());
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                // Same steps for the second truck, with its own trailer cube and cow copy. The
                // standalone cow and cowcamera are the shared ones hidden in every variant.
                if (stoprepeat == 0)
                {
                    truck_1_.transform.position = new Vector3(75, 9, 630);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    trailercube_1_.SetActive(false);
                    cowcamera.SetActive(false);
                    apnicow.SetActive(false);
                    truckcow_1_.SetActive(true);
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    StartCoroutine(cowsound());
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    truck_2_.transform.position = new Vector3(75, 9, 630);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    trailercube_2_.SetActive(false);
                    cowcamera.SetActive(false);
                    apnicow.SetActive(false);
                    truckcow_2_.SetActive(true);
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    StartCoroutine(cowsound());
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 3)
        {
            // Unlike most levels, the level 3 branch never turns on the truck camera itself. The
            // camera is on only because the first pass enabled it for the same truckselection.
            level3.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    // Level 3 loads no animals and starts no sounds. It only hides the trailer
                    // cube, enables the controls and sets the pose (455, 4.2, 660) at 90 degrees.
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    truck.transform.position = new Vector3(455, 4.2f, 660);
                    truck.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(455, 4.2f, 660);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(455, 4.2f, 660);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 4)
        {
            level4.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // Level 4 swaps the standalone elephant for the truck's copy and starts
                    // elesound. The elephant is heard about five seconds after the scene starts.
                    elecamera.SetActive(false);
                    apnaele.SetActive(false);
                    truckele.SetActive(true);
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // The sound coroutine starts before the pose is set. It waits before doing
                    // anything, so this order has no effect on placement.
                    StartCoroutine(elesound());
                    truck.transform.position = new Vector3(550, 10.3f, 595);
                    truck.transform.rotation = Quaternion.Euler(0f, 58f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    elecamera.SetActive(false);
                    apnaele.SetActive(false);
                    truckele_1_.SetActive(true);
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    StartCoroutine(elesound());
                    truck_1_.transform.position = new Vector3(550, 10.3f, 595);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 58f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    elecamera.SetActive(false);
                    apnaele.SetActive(false);
                    truckele_2_.SetActive(true);
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    StartCoroutine(elesound());
                    truck_2_.transform.position = new Vector3(550, 10.3f, 595);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 58f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 5)
        {
            // Level 5 places the truck first and activates level5 only after the whole branch (see
            // below). Everything happens inside Start in the same frame, so the final scene state
            // is the same as for the other levels.
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    truck.transform.position = new Vector3(521, 14.3f, 473);
                    // Level 5 spawn pose: (521, 14.3, 473), turned 62.96 degrees about the
                    // vertical axis.
                    truck.transform.rotation = Quaternion.Euler(0f,62.96f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(521, 14.3f, 473);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 62.96f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(521, 14.3f, 473);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 62.96f, 0f);
                    stoprepeat = 1;
                }
            }
            // This runs after the truck branch for any truckselection value and whether or not
            // placement was skipped.
            level5.SetActive(true);
        }
        else if (levelcheck == 6)
        {
            level6.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // Level 6 loads two animals. boarsound waits 7 seconds and foxsound waits 5,
                    // so the fox is heard about two seconds before the boar.
                    boarcamera.SetActive(false);
                    apnaboar.SetActive(false);
                    truckboar.SetActive(true);
                    StartCoroutine(boarsound());
                    foxcamera.SetActive(false);
                    apnifox.SetActive(false);
                    truckfox.SetActive(true);
                    StartCoroutine(foxsound());
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // Level 6 spawn pose: (650, 12.3, 282), turned 265 degrees, which faces
                    // roughly the opposite way from the 90 degree levels.
                    truck.transform.position = new Vector3(650, 12.3f, 282);
                    truck.transform.rotation = Quaternion.Euler(0f, 265f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // Shares the standalone boar and fox with the other variants and shows this
                    // truck's own copies.
                    boarcamera.SetActive(false);
                    apnaboar.SetActive(false);
                    truckboar_1_.SetActive(true);
                    StartCoroutine(boarsound());
                    foxcamera.SetActive(false);
                    apnifox.SetActive(false);
                    truckfox_1_.SetActive(true);
                    StartCoroutine(foxsound());
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(650, 12.3f, 282);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 265f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    boarcamera.SetActive(false);
                    apnaboar.SetActive(false);
                    truckboar_2_.SetActive(true);
                    StartCoroutine(boarsound());
                    foxcamera.SetActive(false);
                    apnifox.SetActive(false);
                    truckfox_2_.SetActive(true);
                    StartCoroutine(foxsound());
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(650, 12.3f, 282);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 265f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 7)
        {
            level7.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // Level 7 spawn pose: (257.7, 19.7, 216.6) at 266 degrees. No animals are
                    // loaded and no sounds start.
                    truck.transform.position = new Vector3(257.7f, 19.7f, 216.6f);
                    truck.transform.rotation = Quaternion.Euler(0f, 266f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(257.7f, 19.7f, 216.6f);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 266f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(257.7f, 19.7f, 216.6f);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 266f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 8)
        {
            level8.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // Level 8 hides three standalone animals with their cameras and shows the
                    // truck's copies. It starts three coroutines: the lion clip plays at about 5
                    // seconds, and the zebra and bear clips both at about 6 seconds.
                    lioncamera.SetActive(false);
                    apnalion.SetActive(false);
                    trucklion.SetActive(true);
                    StartCoroutine(lionsound());
                    bearcamera.SetActive(false);
                    apnabear.SetActive(false);
                    truckbear.SetActive(true);
                    StartCoroutine(zebrasound());
                    zebracamera.SetActive(false);
                    apnazebra.SetActive(false);
                    truckzebra.SetActive(true);
                    StartCoroutine(bearsound());
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // Level 8 spawn pose: (128.8, 14.9, 50.9) at 90 degrees.
                    truck.transform.position = new Vector3(128.8f, 14.9f, 50.9f);
                    truck.transform.rotation =Quaternion.Euler(0f,90f,0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // Same three-animal swap for the second truck. Its lion, bear and zebra copies
                    // come from the _1_ fields.
                    lioncamera.SetActive(false);
                    apnalion.SetActive(false);
                    trucklion_1_.SetActive(true);
                    StartCoroutine(lionsound());
                    bearcamera.SetActive(false);
                    apnabear.SetActive(false);
                    truckbear_1_.SetActive(true);
                    StartCoroutine(zebrasound());
                    zebracamera.SetActive(false);
                    apnazebra.SetActive(false);
                    truckzebra_1_.SetActive(true);
                    StartCoroutine(bearsound());
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(128.8f, 14.9f, 50.9f);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    // Same three-animal swap for the third truck, using the _2_ copies.
                    lioncamera.SetActive(false);
                    apnalion.SetActive(false);
                    trucklion_2_.SetActive(true);
                    StartCoroutine(lionsound());
                    bearcamera.SetActive(false);
                    apnabear.SetActive(false);
                    truckbear_2_.SetActive(true);
                    StartCoroutine(zebrasound());
                    zebracamera.SetActive(false);
                    apnazebra.SetActive(false);
                    truckzebra_2_.SetActive(true);
                    StartCoroutine(bearsound());
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(128.8f, 14.9f, 50.9f);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 9)
        {
            level9.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // Level 9 spawn pose: (638.7, 2.3, 62.6) at 90 degrees. No animals are loaded.
                    truck.transform.position = new Vector3(638.7f, 2.3f, 62.6f);
                    truck.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(638.7f, 2.3f, 62.6f);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(638.7f, 2.3f, 62.6f);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                    stoprepeat = 1;
                }
            }
        }
        else if (levelcheck == 10)
        {
            level10.SetActive(true);
            if (MenuController.truckselection == 1)
            {
                if (stoprepeat == 0)
                {
                    trailercube.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera.SetActive(true);
                    truckcontrol.SetActive(true);
                    truck.SetActive(true);
                    // Level 10 spawn pose: (540, 10, 593) at 237 degrees. This is close to the
                    // level 4 position (550, 10.3, 595) but faces a different way.
                    truck.transform.position = new Vector3(540, 10, 593);
                    truck.transform.rotation = Quaternion.Euler(0f, 237f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 2)
            {
                if (stoprepeat == 0)
                {
                    trailercube_1_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_1_.SetActive(true);
                    truckcontrol_1_.SetActive(true);
                    truck_1_.SetActive(true);
                    truck_1_.transform.position = new Vector3(540, 10, 593);
                    truck_1_.transform.rotation = Quaternion.Euler(0f, 237f, 0f);
                    stoprepeat = 1;
                }
            }
            else if (MenuController.truckselection == 3)
            {
                if (stoprepeat == 0)
                {
                    trailercube_2_.SetActive(false);
                    joystick.enabled = false;
                    joystickback.enabled = false;
                    truckcamera_2_.SetActive(true);
                    truckcontrol_2_.SetActive(true);
                    truck_2_.SetActive(true);
                    truck_2_.transform.position = new Vector3(540, 10, 593);
                    truck_2_.transform.rotation = Quaternion.Euler(0f, 237f, 0f);
                    stoprepeat = 1;
                }
            }
        }
    }
    /// <summary>
    /// Coroutine started from Start. WaitForSeconds counts scaled time, so a Time.timeScale of 0
    /// holds the sound back indefinitely and 0.5 doubles the wait to 10 real seconds. Play then
    /// starts the elephant clip from the beginning.
    /// </summary>
    IEnumerator elesound()
    {
        yield return new WaitForSeconds(5);
        elephant.Play();
    }
    /// <summary>
    /// Waits 6 seconds of scaled time, then plays the cow source. In this class it is started only
    /// by the level 2 branches.
    /// </summary>
    IEnumerator cowsound()
    {
        yield return new WaitForSeconds(6);
        cow.Play();
    }
    /// <summary>
    /// Waits 7 seconds of scaled time, then plays the goat source.
    /// </summary>
    IEnumerator goatsound()
    {
        yield return new WaitForSeconds(7);
        goat.Play();
    }
    /// <summary>
    /// Waits 5 seconds of scaled time, then plays the lion source. In this class it is started only
    /// by the level 8 branches.
    /// </summary>
    IEnumerator lionsound()
    {
        yield return new WaitForSeconds(5);
        lion.Play();
    }
    /// <summary>
    /// Waits 6 seconds of scaled time, then plays the bear source. If the source is already
    /// playing, Play restarts it from the beginning.
    /// </summary>
    IEnumerator bearsound()
    {
        yield return new WaitForSeconds(6);
        bear.Play();
    }
    /// <summary>
    /// Waits 7 seconds of scaled time, then plays the boar source. This is the longest delay among
    /// the level 6 sounds.
    /// </summary>
    IEnumerator boarsound()
    {
        yield return new WaitForSeconds(7);
        boar.Play();
    }
    /// <summary>
    /// Waits 5 seconds of scaled time, then plays the fox source.
    /// </summary>
    IEnumerator foxsound()
    {
        yield return new WaitForSeconds(5);
        fox.Play();
    }
    /// <summary>
    /// Waits 6 seconds of scaled time, then plays the zebra source. It ends at the same moment as
    /// bearsound when both start in the same Start call.
    /// </summary>
    IEnumerator zebrasound()
    {
        yield return new WaitForSeconds(6);
        zebra.Play();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
