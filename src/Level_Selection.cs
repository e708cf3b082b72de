/*
 * Serves a level-select screen whose twenty level handlers each start a device loading spinner,
 * show a StartApp ad, request another ad and then switch to a scene by build index. A back handler
 * returns to scene 0 with no spinner or ad. The spinner runs in a coroutine on this component and
 * is also stopped in OnDestroy, so it is turned off by whichever comes first: the six-second wait
 * ending, or the scene change that destroys this object. The handlers share no state and may be
 * called in any order.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handlers are public with no parameters so they can be bound to UI button click events in the
/// scene; Start and Update hold no logic.
/// </summary>
public class Level_Selection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// Button N loads build index N plus one, so onLevel_1Button loads 2 and onLevel_20Button loads
	/// 21; every level handler repeats the same four steps and only that number differs.
	/// </summary>
	public void onLevel_1Button(){
		// The coroutine is started first so the spinner is already up before the ad calls and the
		// scene load.
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		// loadAd follows showAd on each press, so a new ad is requested after the current one is
		// shown.
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (2);
	}

	public void onLevel_2Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (3);
	}

	public void onLevel_3Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (4);
	}
	
	public void onLevel_4Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (5);
	}
	
	public void onLevel_5Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (6);
	}
	
	public void onLevel_6Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (7);
	}
	
	public void onLevel_7Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (8);
	}

	public void onLevel_8Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (9);
	}
	
	public void onLevel_9Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (10);
	}

	public void onLevel_10Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (11);
	}

	public void onLevel_11Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (12);
	}
	
	public void onLevel_12Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (13);
	}
	
	public void onLevel_13Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (14);
	}
	
	public void onLevel_14Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (15);
	}
	
	public void onLevel_15Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (16);
	}
	
	public void onLevel_16Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (17);
	}
	
	public void onLevel_17Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (18);
	}
	
	public void onLevel_18Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (19);
	}
	
	public void onLevel_19Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (20);
	}
	
	public void onLevel_20Button(){
		StartCoroutine (showLoadingLevels ());
		StartApp.StartAppWrapper.showAd (); 
		StartApp.StartAppWrapper.loadAd ();	
		Application.LoadLevel (21);
	}

	/// <summary>
	/// Unlike the level handlers, going back shows no ad and starts no spinner.
	/// </summary>
	public void onBackButton(){

		Application.LoadLevel (0);
	}

	/// <summary>
	/// Runs as a coroutine so the spinner starts at once and stops itself after the wait, with no
	/// caller blocking for those six seconds; a scene load that destroys this object first stops
	/// it in OnDestroy.
	/// </summary>
	public IEnumerator showLoadingLevels(){
		// The style is set before the indicator starts so that the Large style is the one shown.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(6f);
		Handheld.StopActivityIndicator();
	} 

	/// <summary>
	/// Runs whenever this object is destroyed, including when leaving through onBackButton, which
	/// never starts the spinner, so this stop call can happen with no indicator running.
	/// </summary>
	void OnDestroy () {
		Handheld.StopActivityIndicator();
	}

}
