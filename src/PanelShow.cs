/*
 * Handles the in-game pause, resume, home, reload and next-level buttons. Pausing shows an ad and
 * stops time with timeScale 0, and resume and home set it back to 1. NextBtnPressed requests the
 * following scene and records an unlock flag in PlayerPrefs, which levelUnlock reads on its next
 * Start.
 */
using UnityEngine;

public class PanelShow : MonoBehaviour {
	public GameObject PausePanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PauseBtnPressed(){
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();
		PausePanel.SetActive (true);
		Time.timeScale = 0;
	}
	public void ResumeBtnPressed(){
		PausePanel.SetActive (false);
		Time.timeScale = 1;
	}
	public void HomeBtnPressed(){
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
	public void ReloadBtnPressed(){
		
		Application.LoadLevel(Application.loadedLevel);
	
	
	}
	public void NextBtnPressed(){

		// LoadLevel takes effect at the end of the frame, so loadedLevel below still holds the
		// current scene's index.
		Application.LoadLevel(Application.loadedLevel+1);
		// When the current index is N+1, the matching branch writes key LockN with value N. For
		// example, finishing scene 2 stores Lock1 = 1, the value levelUnlock tests. Index 1 or any
		// index above 20 writes nothing.
		if (Application.loadedLevel == 2) {
			PlayerPrefs.SetInt("Lock1",1);
		}
		if (Application.loadedLevel == 3) {
			PlayerPrefs.SetInt("Lock2",2);
		}
		if (Application.loadedLevel == 4) {
			PlayerPrefs.SetInt("Lock3",3);
		}
		if (Application.loadedLevel == 5) {
			PlayerPrefs.SetInt("Lock4",4);
		}
		if (Application.loadedLevel == 6) {
			PlayerPrefs.SetInt("Lock5",5);
		}
		if (Application.loadedLevel == 7) {
			PlayerPrefs.SetInt("Lock6",6);
		}
		if (Application.loadedLevel == 8) {
			PlayerPrefs.SetInt("Lock7",7);
		}
		if (Application.loadedLevel == 9) {
			PlayerPrefs.SetInt("Lock8",8);
		}
		if (Application.loadedLevel == 10) {
			PlayerPrefs.SetInt("Lock9",9);
		}
		if (Application.loadedLevel == 11) {
			PlayerPrefs.SetInt("Lock10",10);
		}
		if (Application.loadedLevel == 12) {
			PlayerPrefs.SetInt("Lock11",11);
		}
		if (Application.loadedLevel == 13) {
			PlayerPrefs.SetInt("Lock12",12);
		}
		if (Application.loadedLevel == 14) {
			PlayerPrefs.SetInt("Lock13",13);
		}
		if (Application.loadedLevel == 15) {
			PlayerPrefs.SetInt("Lock14",14);
		}

		if (Application.loadedLevel == 16) {
			PlayerPrefs.SetInt("Lock15",15);
		}
		if (Application.loadedLevel == 17) {
			PlayerPrefs.SetInt("Lock16",16);
		}
		if (Application.loadedLevel == 18) {
			PlayerPrefs.SetInt("Lock17",17);
		}
		if (Application.loadedLevel == 19) {
			PlayerPrefs.SetInt("Lock18",18);
		}
		if (Application.loadedLevel == 20) {
			PlayerPrefs.SetInt("Lock19",19);
		}


	}
}
