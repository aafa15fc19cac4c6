/*
 * Ends a drop-off stage when something enters this object's trigger, choosing the outcome from
 * LevelController.levelcheck and the entering collider's tag. On most branches activecheck_1_4
 * runs: after two seconds it turns this object off, shows the completion panel and disables both
 * joystick images. Other branches pass control from one animal to the next. Each of these moves
 * the player's next animal to where its copy rides on the chosen truck, hides that copy, swaps
 * cameras and starts a delayed sound. MenuController.truckselection picks one of three parallel
 * field sets: unsuffixed for 1, _1_ for 2 and _2_ for 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Animal_Drop_Parking : MonoBehaviour {

   public static float animaldropcheck;

    public GameObject compltpanel;

    public Image joystick;

/// <summary>
/// Each animal has a camera object and a player-side animal object, and a handoff always switches
/// both of them together.
/// </summary>
public GameObject boarcamera, apnaboar,foxcamera,apnifox,lioncamera,apnalion,bearcamera,apnabear,zebracamera,apnazebra,truck,truckcontrol,truckcamera,
    trailercube,trailer,trucklion,truckzebra,truckboar,truckele2;
/// <summary>
/// These positions are only filled in during a handoff, copied from the truck-riding animal just
/// before the player's animal is moved onto it.
/// </summary>
public Vector3 truckboarposition,trucklionposition,truckzebraposition,truckele2position;

 

 public GameObject truck_1_,truckcamera_1_,
    trailercube_1_,trailer_1_,trucklion_1_,truckzebra_1_,truckboar_1_,truckele2_1_;
public Vector3 truckboarposition_1_,trucklionposition_1_,truckzebraposition_1_,truckele2position_1_;




public GameObject truck_2_,truckcamera_2_,
    trailercube_2_,trailer_2_,trucklion_2_,truckzebra_2_,truckboar_2_,truckele2_2_;
public Vector3 truckboarposition_2_,trucklionposition_2_,truckzebraposition_2_,truckele2position_2_;





public Vector3 userboarposition,userlionposition,userzebraposition,userele2position;
public GameObject userlion,userzebra,userboar;


public GameObject ele2camera,apnaele2,cagebear,cagezebra,cageele,cageboar,dropping_9_2;

/// <summary>
/// Only the level 10 cow handoff turns these on, one per truck selection.
/// </summary>
public GameObject truckanimalcheck,truckanimalcheck_1_,truckanimalcheck_2_;

public GameObject apnigoat,goatcamera,apnicow,cowcamera;

public GameObject sign_9_1,sign_9_2;

public Image joystickback;

public AudioSource elephant,cow,goat,lion,boar,bear,zebra,fox;
   
public GameObject rate_us_panel;

void Start (){



}

void Update (){
	
}
     void OnTriggerEnter (Collider animals)
    {

    // This is set before any branch, so it also runs for entries that only pass control to the
    // next animal.
    GameController.complete=true;


    if (LevelController.levelcheck==2)
    {
    PlayerPrefs.SetFloat ("L3", 3);
    StartCoroutine(activecheck_1_4 ());
    // Unlike the completion panel, the rate-us panel appears at once, without the two-second
    // delay.
    rate_us_panel.SetActive(true);
    PlayerPrefs.SetFloat ("L3", 3);
   GameController.complete=true;

    }




   else if (LevelController.levelcheck==4)
    {
    StartCoroutine(activecheck_1_4 ());
    PlayerPrefs.SetFloat ("L5", 5);
GameController.complete=true;

    }


    else if (LevelController.levelcheck==6)
    {
    // Level 6 is a two-animal level: a fox entering hands over to the boar, and any other tag
    // finishes the level and stores 7 under L7.
    if (animals.tag == "Userfox")
      {
      StartCoroutine(activecheck_5_boar ());
}
else
{
    StartCoroutine(activecheck_1_4 ());
    PlayerPrefs.SetFloat ("L7", 7);
GameController.complete=true;

}

    }



 else if (LevelController.levelcheck==8)
    {
     // Level 8 chains bear to zebra and zebra to lion, and any other tag finishes the level and
     // stores 9 under L9.
     if (animals.tag == "Userbear")
      {
      StartCoroutine(activecheck_7_zebra ());
}
 else if (animals.tag == "Userzebra")
      {
      StartCoroutine(activecheck_7_lion ());
}
else
{
    StartCoroutine(activecheck_1_4 ());
    PlayerPrefs.SetFloat ("L9", 9);
GameController.complete=true;
}
    }





 else if (LevelController.levelcheck==9)
    {
     // Level 9 chains elephant to boar and boar to truck driving, and any other tag finishes the
     // level and stores 10 under L10.
     if (animals.tag == "Userele2")
      {
      StartCoroutine(activecheck_9_boar ());
}
 else if (animals.tag == "Userboar")
      {
      StartCoroutine(activecheck_9_truck ());
}
else
{
    StartCoroutine(activecheck_1_4 ());
    PlayerPrefs.SetFloat ("L10", 10);
GameController.complete=true;
}
    }





 else if (LevelController.levelcheck==10)
    {
     if (animals.tag == "Usergoat")
      {
      StartCoroutine(activecheck_10_cow ());
}
else
{
      // Level 10 finishes without writing a PlayerPrefs key of its own here.
      StartCoroutine(activecheck_1_4 ());
     
}
    }














}
 

    IEnumerator  activecheck_1_4 ()
    {
         // The key is written on every level that reaches this coroutine, not just the level that
         // sets L3 itself.
         PlayerPrefs.SetFloat ("L3", 3);

        yield return new WaitForSeconds(2);
        // The coroutine belongs to this object, so turning it off stops the coroutine; the lines
        // after it still run because no further yield follows.
        gameObject.SetActive(false);
        compltpanel.SetActive(true);
         joystick.enabled=false;
         joystickback.enabled=false;


    }
 

     IEnumerator  activecheck_5_boar ()
    {

        yield return new WaitForSeconds(2);

 // A truckselection value other than 1, 2 or 3 skips the repositioning, yet the camera and animal
 // swap below still happens.
 if (MenuController.truckselection==1){
// The position is read before the copy is hidden, so the player's boar appears exactly where the
// one on the truck stood.
truckboarposition=truckboar.transform.position;
 apnaboar.transform.position=truckboarposition;
truckboar.SetActive(false);
}

 else if (MenuController.truckselection==2){
truckboarposition_1_=truckboar_1_.transform.position;
 apnaboar.transform.position=truckboarposition_1_;
truckboar_1_.SetActive(false);
}

 else if (MenuController.truckselection==3)
 {
truckboarposition_2_=truckboar_2_.transform.position;
 apnaboar.transform.position=truckboarposition_2_;
truckboar_2_.SetActive(false);
}

foxcamera.SetActive(false);
apnifox.SetActive(false);

boarcamera.SetActive(true);
apnaboar.SetActive(true);
       StartCoroutine(boarsound ());

    }


  IEnumerator  activecheck_7_zebra ()
    {
        yield return new WaitForSeconds(2);


        if (MenuController.truckselection==1){
// Here the copy is hidden before its position is read, and that still works because an inactive
// object keeps its transform.
truckzebra.SetActive(false);

 truckzebraposition=truckzebra.transform.position;

apnazebra.transform.position=truckzebraposition;
}
        else if (MenuController.truckselection==2){
truckzebra_1_.SetActive(false);

 truckzebraposition_1_=truckzebra_1_.transform.position;

apnazebra.transform.position=truckzebraposition_1_;
}

        else if (MenuController.truckselection==3){
truckzebra_2_.SetActive(false);

 truckzebraposition_2_=truckzebra_2_.transform.position;

apnazebra.transform.position=truckzebraposition_2_;
}



bearcamera.SetActive(false);
apnabear.SetActive(false);

// Showing the cage marks the animal that was just dropped off.
cagebear.SetActive(true);
zebracamera.SetActive(true);
apnazebra.SetActive(true);
       StartCoroutine(zebrasound ());

    }
    IEnumerator  activecheck_7_lion ()
    {
        yield return new WaitForSeconds(2);

if (MenuController.truckselection==1){
trucklion.SetActive(false);

 trucklionposition=trucklion.transform.position;

apnalion.transform.position=trucklionposition;
}

else if (MenuController.truckselection==2){
trucklion_1_.SetActive(false);

 trucklionposition_1_=trucklion_1_.transform.position;

apnalion.transform.position=trucklionposition_1_;
}

else if (MenuController.truckselection==3){
trucklion_2_.SetActive(false);

 trucklionposition_2_=trucklion_2_.transform.position;

apnalion.transform.position=trucklionposition_2_;
}



zebracamera.SetActive(false);
apnazebra.SetActive(false);

cagezebra.SetActive(true);
lioncamera.SetActive(true);
apnalion.SetActive(true);
       StartCoroutine(lionsound ());

    }



  IEnumerator  activecheck_9_boar ()
    {

        yield return new WaitForSeconds(2);

 if (MenuController.truckselection==1){
truckboarposition=truckboar.transform.position;
 apnaboar.transform.position=truckboarposition;
truckboar.SetActive(false);
}

 else if (MenuController.truckselection==2){
truckboarposition_1_=truckboar_1_.transform.position;
 apnaboar.transform.position=truckboarposition_1_;
truckboar_1_.SetActive(false);
}

 else if (MenuController.truckselection==3){
truckboarposition_2_=truckboar_2_.transform.position;
 apnaboar.transform.position=truckboarposition_2_;
truckboar_2_.SetActive(false);
}


ele2camera.SetActive(false);
apnaele2.SetActive(false);

boarcamera.SetActive(true);
apnaboar.SetActive(true);
cageele.SetActive(true);
       // Like the fox handoff, but here the elephant is the animal taken out, and the elephant
       // cage is shown.
       StartCoroutine(boarsound ());

    }




 IEnumerator  activecheck_9_truck ()
    {
        yield return new WaitForSeconds(2);

if (MenuController.truckselection==1)
{
trailercube.SetActive(false);
truckcamera.SetActive(true);

 // Clearing isKinematic on both the truck and the trailer lets physics move them, so the player
 // can drive off with the load.
 truck.GetComponent<Rigidbody> ().isKinematic = false;
 trailer.GetComponent<Rigidbody> ().isKinematic = false;
 truck.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 1;
}

else if (MenuController.truckselection==2)
{
trailercube_1_.SetActive(false);
truckcamera_1_.SetActive(true);

 truck_1_.GetComponent<Rigidbody> ().isKinematic = false;
 trailer_1_.GetComponent<Rigidbody> ().isKinematic = false;

 truck_1_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 1;
}

else if (MenuController.truckselection==3){
trailercube_2_.SetActive(false);
truckcamera_2_.SetActive(true);

 truck_2_.GetComponent<Rigidbody> ().isKinematic = false;
 trailer_2_.GetComponent<Rigidbody> ().isKinematic = false;

 truck_2_.GetComponent<RCCCarControllerV2> ().maxEngineSoundVolume = 1;
}




// This trigger turns itself off here, so it cannot fire a second time for this stage.
gameObject.SetActive(false);
boarcamera.SetActive(false);
apnaboar.SetActive(false);
truckcontrol.SetActive(true);
dropping_9_2.SetActive(true);
cageboar.SetActive(true);
joystick.enabled=false;
joystickback.enabled=false;

sign_9_1.SetActive(false);
sign_9_2.SetActive(true);
    }

 IEnumerator  activecheck_10_cow ()
    {

        yield return new WaitForSeconds(2);


 if (MenuController.truckselection==1){
truckanimalcheck.SetActive(true);
}

 else if (MenuController.truckselection==2){
truckanimalcheck_1_.SetActive(true);
}

 else if (MenuController.truckselection==3)
 {
truckanimalcheck_2_.SetActive(true);
}


gameObject.SetActive(false);
goatcamera.SetActive(false);
apnigoat.SetActive(false);
apnicow.SetActive(true);
cowcamera.SetActive(true);
       // This object is off now, so the call runs on the joystick, whose object stays active.
       joystick.StartCoroutine(cowsound ());

    }





  /// <summary>
  /// Each sound coroutine waits a fixed delay of 5, 6 or 7 seconds and then plays that animal's
  /// AudioSource once, so the call comes after the camera switch.
  /// </summary>
  IEnumerator  elesound ()
    {
     yield return new WaitForSeconds(5);
   elephant.Play();
    }

    IEnumerator  cowsound ()
    {
     yield return new WaitForSeconds(6);
   cow.Play();
    }

    IEnumerator  goatsound ()
    {
     yield return new WaitForSeconds(7);
   goat.Play();
    }

    IEnumerator  lionsound ()
    {
     yield return new WaitForSeconds(5);
   lion.Play();
    }

     IEnumerator  bearsound ()
    {
     yield return new WaitForSeconds(6);
   bear.Play();
    }

    IEnumerator  boarsound ()
    {
     yield return new WaitForSeconds(7);
   boar.Play();
    }

    IEnumerator  foxsound ()
    {
     yield return new WaitForSeconds(5);
   fox.Play();
    }

    IEnumerator  zebrasound ()
    {
     yield return new WaitForSeconds(6);
   zebra.Play();
    }
 

}
