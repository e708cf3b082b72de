/*
 * Hides the lock overlays on the level-select screen for levels unlocked earlier. Each LockN
 * object is deactivated when PlayerPrefs key LockN holds exactly N, the value
 * PanelShow.NextBtnPressed writes. Locks that are not yet unlocked stay in whatever active state
 * the scene gives them.
 */
using UnityEngine;

public class levelUnlock : MonoBehaviour {
	/// <summary>
	/// Field LockN pairs with key LockN. All 19 must be assigned in the inspector, because an
	/// unlocked key with an empty field throws on SetActive.
	/// </summary>
	public GameObject Lock1;
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Lock11;
	public GameObject Lock12;
	public GameObject Lock13;
	public GameObject Lock14;
	public GameObject Lock15;
	public GameObject Lock16;
	public GameObject Lock17;
	public GameObject Lock18;
	public GameObject Lock19;



	// Use this for initialization
	void Start () {
	
		// PlayerPrefs.GetInt returns 0 for a missing key, which never matches any N from 1 to 19.
		// With no saved progress, every lock stays as placed.
		if (PlayerPrefs.GetInt ("Lock1") == 1) {
			
			Lock1.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock2") == 2) {
			
			Lock2.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock3") == 3) {
			
			Lock3.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock4") == 4) {
			
			Lock4.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock5") == 5) {
			
			Lock5.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock6") == 6) {
			
			Lock6.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock7") == 7) {
			
			Lock7.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock8") == 8) {
			
			Lock8.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock9") == 9) {
			
			Lock9.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("Lock10") == 10) {
			
			Lock10.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock11") == 11) {
			
			Lock11.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock12") == 12) {
			
			Lock12.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock13") == 13) {
			
			Lock13.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock14") == 14) {
			
			Lock14.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock15") == 15) {
			
			Lock15.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock16") == 16) {
			
			Lock16.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock17") == 17) {
			
			Lock17.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock18") == 18) {
			
			Lock18.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("Lock19") == 19) {
			
			Lock19.SetActive(false);
		}
		}
	// Update is called once per frame
	void Update () {



		
	
	}
}
