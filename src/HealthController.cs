/*
 * Drains a UI health bar by hitamount each time Enemy_Script.count is raised. When the bar is
 * empty it shows the failure panel, swaps the music, shows an interstitial ad and freezes time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HealthController : MonoBehaviour {
	public float hitamount=0.1f;
	public Image hbar;
	public GameObject LevelFailMusic;
	public GameObject levelFailedPanel;
	public GameObject backGroundMusic;
 
	private bool adShow;
	// Use this for initialization
	void Start () {
	
		adShow = false;
		hbar.fillAmount = 1;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Enemy_Script.count == 1) {

			Enemy_Script.count=0;
			hbar.fillAmount = hbar.fillAmount - hitamount;

			// adShow limits these failure steps to a single run, even if hits keep arriving.
			if(adShow==false && hbar.fillAmount<=0){
			
				levelFailedPanel.SetActive(true);
				backGroundMusic.SetActive(false);
				LevelFailMusic.SetActive(true);
				adShow=true;
				HZInterstitialAd.show ("default");

				Time.timeScale=0;
			}
			
			
		}
	
	}
	IEnumerator LevelFailAd(){

		yield return new WaitForSeconds(1f);
	}
}
