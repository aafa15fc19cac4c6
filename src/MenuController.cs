/*
 * Runs the main menu scene. On load it shows a loading panel with banner ads, then plays menu
 * music. Every frame it reads saved PlayerPrefs flags to hide level locks and mark trucks and the
 * snow environment as unlocked. Button handlers store the player's choices in static fields, which
 * keep their values when a new scene loads. Level buttons start a coroutine that shows a second
 * loading panel, tries an interstitial after 3 s and loads scene build index 1 after 4 s. Unlock
 * buttons show a Unity Ads ad when one is ready and save the key that Update then picks up.
 */
using System.Collections;
using System.Collections.Generic;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuController : MonoBehaviour {


	public GameObject loading1;
	public GameObject loading2;
	public GameObject unlocking2;
	public GameObject unlocking3;
	public GameObject unlocking4;
	public GameObject unlocking5;
	public GameObject unlocking6;
	public GameObject unlocking7;
	public GameObject unlocking8;
	public GameObject unlocking9;
	public GameObject unlcoking10;
	public GameObject lockimage;
	public AudioSource gameplaymusic;

	/// <summary>
	/// Chosen truck, from 1 to 3. Start resets it to 1 on each menu load, and only truck1, truck2,
	/// truck3, unlockwatch1 and unlockwatch2 change it.
	/// </summary>
	public static float truckselection;
	/// <summary>
	/// Unlock flags start at 0, meaning locked. Update sets them to 1, 2 and 3 once the matching
	/// saved key exists, and truck2, truck3 and snow each test for that exact value.
	/// </summary>
	public static float unlockwatch_1;
	public static float unlockwatch_2;
	public static float unlockwatch_3;
	/// <summary>
	/// Selected environment: 0 after Start, 1 after an unlocked snow press, 2 after evening.
	/// </summary>
	public static float env_controller;
	public GameObject selectionbutton;
	public GameObject levelmenu;
	public GameObject unlockbutton1;
	public GameObject unlockbutton2;
	public GameObject unlockbutton3;
	public GameObject backbutton;
	public GameObject envpanel;
	public GameObject rawimage;
	public GameObject cubeimage;
	public Image lock1;
	public Image lock2;

	GameController script;



	void Awake()
	{
	
		// Invoke and WaitForSeconds both run on scaled time, so a time scale of 0 left from
		// another scene would stall the loading timers here.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		loading1.SetActive (true);
		Start_Loading_Ads ();
		// Loading1_off runs 3 s later. It hides this panel and switches the banners to the menu
		// layout.
		Invoke ("Loading1_off", 3f);
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
	}




	// Use this for initialization
	void Start () {

		// These statics survive scene loads, so the defaults are restored every time the menu
		// opens. Start runs after Awake.
		env_controller = 0;
		truckselection = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetFloat returns 0 for a missing key, so each lock hides only after its key is saved
		// with its own number, for example "L2" equal to 2. No part of this class writes L2 to
		// L10.
		if(PlayerPrefs.GetFloat("L2") == 2)
		{
			unlocking2.SetActive (false);
		}

		if(PlayerPrefs.GetFloat("L3") == 3)
		{
			unlocking3.SetActive (false);
		}
		if(PlayerPrefs.GetFloat("L4") == 4)
		{
			unlocking4.SetActive (false);
		}

		if(PlayerPrefs.GetFloat("L5") == 5)
		{
			unlocking5.SetActive (false);
		}
		if(PlayerPrefs.GetFloat("L6") == 6)
		{
			unlocking6.SetActive (false);
		}

		if(PlayerPrefs.GetFloat("L7") == 7)
		{
			unlocking7.SetActive (false);
		}

		if(PlayerPrefs.GetFloat("L8") == 8)
		{
			unlocking8.SetActive (false);
		}

		if(PlayerPrefs.GetFloat("L9") == 9)
		{
			unlocking9.SetActive (false);
		}

		if(PlayerPrefs.GetFloat("L10") == 10)
		{
			unlcoking10.SetActive (false);
		}

		// L11 to L13 are written by unlockwatch1 to unlockwatch3. Because this runs every frame,
		// an unlock shows on the frame after the write and again on every later menu load.
		if(PlayerPrefs.GetFloat("L11") == 11)
		{
			unlockwatch_1 = 1;
			unlockbutton1.SetActive (false);
			lock1.enabled = false;
		}

		if(PlayerPrefs.GetFloat("L12") == 12)
		{
			unlockwatch_2 = 2;
			unlockbutton2.SetActive (false);
			lock2.enabled = false;
		}

		if(PlayerPrefs.GetFloat("L13") == 13)
		{
			unlockwatch_3 = 3;
			unlockbutton3.SetActive (false);
		}



	}


	/// <summary>
	/// Each LevelN button stores N in LevelController.levelcheck before the scene change, so the
	/// value is set before scene 1 loads.
	/// </summary>
	public void Level1()
	{
		LevelController.levelcheck = 1;
		StartCoroutine (Loading2 ());
		
	}

	public void Level2()
	{
		LevelController.levelcheck = 2;
		StartCoroutine (Loading2 ());
	}

	public void Level3()
	{
		LevelController.levelcheck = 3;
		StartCoroutine (Loading2 ());
	}

	public void Level4()
	{
		LevelController.levelcheck = 4;
		StartCoroutine (Loading2 ());
	}

	public void Level5()
	{
		LevelController.levelcheck = 5;
		StartCoroutine (Loading2 ());
	}

	public void Level6()
	{
		LevelController.levelcheck = 6;
		StartCoroutine (Loading2 ());
	}

	public void Level7()
	{
		LevelController.levelcheck = 7;
		StartCoroutine (Loading2 ());
	}

	public void Level8()
	{
		LevelController.levelcheck = 8;
		StartCoroutine (Loading2 ());
	}

	public void Level9()
	{
		LevelController.levelcheck = 9;
		StartCoroutine (Loading2 ());
	}

	public void Level10()
	{
		LevelController.levelcheck = 10;
		StartCoroutine (Loading2 ());
	}

	public void SoundOn()
	{
		AudioListener.volume = 1;
	}

	public void SoundOff()
	{
		AudioListener.volume = 0;
	}

	/// <summary>
	/// While unlockwatch_3 is 0, this shows the unlock button instead of the level menu. At 3 it
	/// opens the level menu with snow selected. Any other value does nothing.
	/// </summary>
	public void snow()
	{
		if(unlockwatch_3 == 0)
		{
			unlockbutton3.SetActive (true);
			levelmenu.SetActive (false);
		}

		else if(unlockwatch_3 == 3)
		{
			unlockbutton3.SetActive (false);
			levelmenu.SetActive (true);
			envpanel.SetActive (false);
			cubeimage.SetActive (false);
			rawimage.SetActive (true);
			backbutton.SetActive (false);
			env_controller = 1;
		}

	}

	public void evening()
	{
		env_controller = 2;
	}

	public void truck1()
	{
		selectionbutton.SetActive (true);
		truckselection = 1;
	}

	/// <summary>
	/// While locked (unlockwatch_1 is 0), this hides the select button and offers the unlock
	/// button. Once Update has seen L11 and set the flag to 1, the truck is selectable as truck 2.
	/// </summary>
	public void truck2()
	{
		if(unlockwatch_1 == 0)
		{
			selectionbutton.SetActive (false);
			unlockbutton1.SetActive (true);
		}

		else if(unlockwatch_1 == 1)
		{
			selectionbutton.SetActive (true);
			unlockbutton1.SetActive (false);
			truckselection = 2;
			lock1.enabled = false;

		}
	}

	/// <summary>
	/// Requires unlockwatch_2 to equal 2, the value Update sets after L12 is saved.
	/// </summary>
	public void truck3()
	{
		if(unlockwatch_2 == 0)
		{
			selectionbutton.SetActive (false);
			unlockbutton2.SetActive (true);
		}

		else if(unlockwatch_2 == 2)
		{
			selectionbutton.SetActive (true);
			unlockbutton1.SetActive (false);
			truckselection = 3;
			lock2.enabled = false;
		}

	}


	public void unlockwatch1()
	{
		// If no ad is ready, nothing changes and the unlock button stays. Otherwise the unlock is
		// saved as soon as Show is called.
		if (Advertisement.IsReady ())
		{
			Advertisement.Show ();
			PlayerPrefs.SetFloat ("L11", 11);
			unlockbutton1.SetActive (false);
			truckselection = 2;
			selectionbutton.SetActive (true);
			lock1.enabled = false;


		}
	}

	public void unlockwatch2()
	{
		if (Advertisement.IsReady ())
		{
			Advertisement.Show ();
			PlayerPrefs.SetFloat ("L12", 12);
			unlockbutton2.SetActive (false);
			truckselection = 3;
			selectionbutton.SetActive (true);
			lock2.enabled = false;
		}
			
	}

	public void unlockwatch3()
	{
		if (Advertisement.IsReady ())
		{
			Advertisement.Show ();
			// This does not set unlockwatch_3 itself. Update sets it to 3 on the next frame, after
			// which snow opens the level menu.
			PlayerPrefs.SetFloat ("L13", 13);
			unlockbutton3.SetActive (false);

		}
	}

	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.truckgame");
	}

	public void Privacy()
	{
		Application.OpenURL ("https://privacy.example/privacy-policy/");
	}

	/// <summary>
	/// Invoked from Awake. Preloads an interstitial so that Admob_Ads can find one ready later.
	/// </summary>
	void Loading1_off()
	{
		Menu_Ads ();
		admob.Admob.Instance ().loadInterstitial ();
		gameplaymusic.Play ();
		loading1.SetActive (false);
	}

	/// <summary>
	/// The interstitial attempt at 3 s falls inside the 4 s wait. If the ad is still up when the
	/// wait ends, the scene load still goes ahead.
	/// </summary>
	IEnumerator Loading2()
	{
		Loading_Ads ();

		loading2.SetActive (true);
		Invoke ("Admob_Ads", 3f);
		yield return new WaitForSeconds (4f);
		SceneManager.LoadScene (1);
	}

	public void LockingPop()
	{
		StartCoroutine (Pop ());
	}

	/// <summary>
	/// Flashes the lock image for 0.15 s of scaled time.
	/// </summary>
	IEnumerator Pop()
	{

		lockimage.SetActive (true);
		yield return new WaitForSeconds(0.15f);
		lockimage.SetActive (false);
	}



	/// <summary>
	/// Each banner layout first removes all three named banners T_L, T_R and B_L, so that only the
	/// new layout's banners remain. The names passed to showBannerRelative are the handles used for
	/// that removal.
	/// </summary>
	public void Menu_Ads()
	{
		admob.Admob.Instance().removeBanner("T_L");
		admob.Admob.Instance().removeBanner("T_R");
		admob.Admob.Instance().removeBanner("B_L");

		admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "T_R");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "T_L");


	}
	/// <summary>
	/// Shows one smart banner at the top left.
	/// </summary>
	public void Color_Selection_Ads()
	{
		admob.Admob.Instance().removeBanner("T_L");
		admob.Admob.Instance().removeBanner("T_R");
		admob.Admob.Instance().removeBanner("B_L");

		admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0, "T_L");

	}

	/// <summary>
	/// Shows a medium rectangle at the bottom left and a smart banner at the top left.
	/// </summary>
	public void Env_Selection_Ads()
	{
		admob.Admob.Instance().removeBanner("T_L");
		admob.Admob.Instance().removeBanner("T_R");
		admob.Admob.Instance().removeBanner("B_L");

		admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "B_L");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0, "T_L");
	}

	public void Level_Selection_Ads()
	{
		admob.Admob.Instance().removeBanner("T_L");
		admob.Admob.Instance().removeBanner("T_R");
		admob.Admob.Instance().removeBanner("B_L");

		admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "B_L");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0, "T_L");
	}
		
	/// <summary>
	/// Uses the same layout as Menu_Ads. It is called at the start of Loading2.
	/// </summary>
	void Loading_Ads()
	{
		admob.Admob.Instance().removeBanner("T_L");
		admob.Admob.Instance().removeBanner("T_R");
		admob.Admob.Instance().removeBanner("B_L");

		admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "T_R");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "T_L");
	}

	/// <summary>
	/// After showing, this loads the next interstitial at once so a later level start can show one.
	/// If none is ready, the call is skipped silently.
	/// </summary>
	void Admob_Ads()
	{
		if (admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
	}

	/// <summary>
	/// Runs first in Awake and shows only the top-right rectangle during the first loading panel.
	/// </summary>
	void Start_Loading_Ads()
	{
		admob.Admob.Instance().removeBanner("T_L");
		admob.Admob.Instance().removeBanner("T_R");
		admob.Admob.Instance().removeBanner("B_L");

		admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID","YOUR_INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "T_R");

	}

	/// <summary>
	/// Relies on the StartApp init and loadAd calls made in Awake.
	/// </summary>
	public void Back_Startapp()
	{
		StartAppWrapper.showAd();
	}
}
