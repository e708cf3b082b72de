/*
 * Runs the main menu: it syncs the sound buttons with the global AudioListener pause state and
 * starts the ad libraries. It handles the quit, play, rating, more-games and sound buttons, and
 * Escape shows an ad and the quit panel.
 */
using UnityEngine;
using UnityEngine.UI;



public class MainMenu_Script : MonoBehaviour {
	public GameObject quitPanel;
	public GameObject soundOnBtn;
	public GameObject soundOffBtn;

	private bool adShow;
	// Use this for initialization
	void Start () {

		// The two buttons mirror each other, and soundOffBtn is shown while audio is paused.
		if (AudioListener.pause==true) {
			soundOffBtn.SetActive(true);
			soundOnBtn.SetActive(false);
		}

		if (AudioListener.pause==false) {
			soundOnBtn.SetActive(true);
			soundOffBtn.SetActive(false);
		}

		adShow = false;

		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");

		GoogleMobileAdsDemoScript.ShowBanner ();
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		
	}


	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {

			// adShow is cleared just before the check, so every Escape press shows an ad and loads
			// the next one.
			adShow = false;
			
			if (adShow == false) {

							adShow = true;
							StartApp.StartAppWrapper.showAd ();
							StartApp.StartAppWrapper.loadAd ();
							quitPanel.SetActive (true);

			} 
				
		}


	}


	public void onYesButton(){
		Application.Quit ();
	}

	public void onNoButton(){

		 
		quitPanel.SetActive (false);
	}

	public void onPlayButton(){

		Application.LoadLevel (1);
	}

	public void onRateUsButton(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
	}
	public void onMoreGames(){

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	public void onSoundOnButton(){

		// onSoundOnButton pauses audio, so the visible "on" button is the one that mutes.
		AudioListener.pause = true;
		soundOnBtn.SetActive(false);
		soundOffBtn.SetActive(true);
		
	}
	
	public void onSoundOffButton(){
		AudioListener.pause = false;
		soundOnBtn.SetActive(true);
		soundOffBtn.SetActive(false);
	}

}
