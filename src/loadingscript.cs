/*
 * Shows a loading screen for just over 8 seconds of scaled time, then swaps it for NextScreen.
 * Start resets timeScale to 1 so the timer advances.
 */
using UnityEngine;

public class loadingscript : MonoBehaviour {
	public GameObject NextScreen;
	public GameObject LoadingScreen;

	private float time;
	// Use this for initialization
	void Start () {
	
		Time.timeScale = 1;

		NextScreen.SetActive (false);
		LoadingScreen.SetActive (true);
		time = 0.0f;
	
	}
	void Update () {
		time += Time.deltaTime;
		if (time > 8) {
			NextScreen.SetActive (true);
			LoadingScreen.SetActive (false);
		}
	

	}
}
