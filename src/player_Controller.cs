/*
 * Runs a timed shooting level. Start resets the score and spawns the enemy prefabs that the scene
 * name calls for. Update counts the timer down, toggles the blood overlay and opens the fail panel
 * once time runs out. FireButtonClicked casts a ray along the player's forward direction: a body
 * hit scores 2 and a head hit scores 4. The hit enemy is then frozen, retagged and destroyed, and
 * a coroutine respawns the same prefab at its death spot 6 seconds later. The level completes when
 * the kill count equals EnemyNumbers, and both ending paths pause the game by setting
 * Time.timeScale to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class player_Controller : MonoBehaviour
{
	public GameObject LevelFailPanel;
	public GameObject LevelCompletePanel;
	public GameObject BackgroundMusic;
	public GameObject LevelCompleteMusic;
	public GameObject LevelFailMusic;
	public GameObject HeadShotMusic;
	public GameObject EnemyHitSound;
	private GameObject Body;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy1Position;
	public GameObject Enemy2Position;
	public GameObject Enemy3Position;
	public GameObject Enemy4Position;
	public GameObject Enemy5Position;
	public GameObject Enemy6Position;
	/// <summary>
	/// Pending-respawn flags, one per prefab slot; a kill sets the flag, and the matching enemyNgo
	/// coroutine clears it after spawning the replacement.
	/// </summary>
	private bool enemy1;
	private bool enemy2;
	private bool enemy3;
	private bool enemy4;
	private bool enemy5;
	private bool enemy6;
	/// <summary>
	/// Kills this level, compared with EnemyNumbers after every shot; respawned enemies add to it
	/// again when they are killed.
	/// </summary>
	private int count;
	public GameObject blood;
	public GameObject headshotText;
	public GameObject KillText;
	public GameObject HeadShotImage;
	public Text countText;
	public GameObject Points2TextImage;
	public GameObject Points4TextImage;
	public Text RemainingText;
	public GameObject EnemyBlood;
	/// <summary>
	/// Static, so every player_Controller instance shares it; Start zeroes it each time a level
	/// loads.
	/// </summary>
	private static int score = 0;
	/// <summary>
	/// Countdown start values from the editor; Update counts Seconds down and takes a minute from
	/// Minutes each time Seconds runs out.
	/// </summary>
	public float Minutes;
	public float Seconds = 10;
	public Text timeSet;
	/// <summary>
	/// Lets the fail branch in Update run its panel, music and ad only once, because that branch is
	/// entered again on every frame after time runs out.
	/// </summary>
	private bool notRepeat;

	public float DestroyTime = 3f;
	public int EnemyNumbers;
	/// <summary>
	/// Remaining-enemy display value; it starts at EnemyNumbers and drops by one per kill,
	/// including kills of respawned enemies.
	/// </summary>
	int R_EnemyNumbers;
	/// <summary>
	/// Death positions stored on a kill, where the matching enemyNgo coroutine places the
	/// replacement.
	/// </summary>
	Vector3 Enemeypos1;
	Vector3 Enemeypos2;
	Vector3 Enemeypos3;
	Vector3 Enemeypos4;
	Vector3 Enemeypos5;
	Vector3 Enemeypos6;

	// Use this for initialization
	void Start ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

		R_EnemyNumbers = EnemyNumbers;
		BackgroundMusic.SetActive (true);
		// Time.timeScale is global and outlives a scene load, so it must be reset here after the
		// fail or complete path has set it to 0.
		Time.timeScale = 1;
		count = 0;
		score = 0;
		countText.text = "Score : " + score.ToString ();
		RemainingText.text = "  Rem. : " + R_EnemyNumbers.ToString ();

		// Level_1 spawns four enemies at each prefab's own stored pose; the later levels use the
		// EnemyNPosition markers instead.
		if (Application.loadedLevelName == "Level_1") {
			Instantiate (Enemy1);
			Instantiate (Enemy2);
			Instantiate (Enemy3);
			Instantiate (Enemy4);
		}

		if (Application.loadedLevelName == "Level_2" || Application.loadedLevelName == "Level_3" || Application.loadedLevelName == "Level_4" || Application.loadedLevelName == "Level_5" || Application.loadedLevelName == "Level_8" || Application.loadedLevelName == "Level_12" || Application.loadedLevelName == "Level_10" || Application.loadedLevelName == "Level_11" || Application.loadedLevelName == "Level_13" || Application.loadedLevelName == "Level_14" || Application.loadedLevelName == "Level_15" || Application.loadedLevelName == "Level_16" || Application.loadedLevelName == "Level_17" || Application.loadedLevelName == "Level_18" || Application.loadedLevelName == "Level_19" || Application.loadedLevelName == "Level_20") {
			Instantiate (Enemy1, Enemy1Position.transform.position, Enemy1Position.transform.rotation);
			Instantiate (Enemy2, Enemy2Position.transform.position, Enemy2Position.transform.rotation);
			Instantiate (Enemy3, Enemy3Position.transform.position, Enemy3Position.transform.rotation);
			Instantiate (Enemy4, Enemy4Position.transform.position, Enemy4Position.transform.rotation);
			// Level_4 leaves out Enemy5, so that level starts with five enemies.
			if (Application.loadedLevelName != "Level_4") {
				Instantiate (Enemy5, Enemy5Position.transform.position, Enemy5Position.transform.rotation);
			}
			Instantiate (Enemy6, Enemy6Position.transform.position, Enemy6Position.transform.rotation);
		}

		// Levels 6 and 7 leave out Enemy5.
		if (Application.loadedLevelName == "Level_6" || Application.loadedLevelName == "Level_7") {
			Instantiate (Enemy1, Enemy1Position.transform.position, Enemy1Position.transform.rotation);
			Instantiate (Enemy2, Enemy2Position.transform.position, Enemy2Position.transform.rotation);
			Instantiate (Enemy3, Enemy3Position.transform.position, Enemy3Position.transform.rotation);
			Instantiate (Enemy4, Enemy4Position.transform.position, Enemy4Position.transform.rotation);
			Instantiate (Enemy6, Enemy6Position.transform.position, Enemy6Position.transform.rotation);
		}

		// Level_9 leaves out Enemy1; a scene name that no branch lists spawns no enemies.
		if (Application.loadedLevelName == "Level_9") {
			Instantiate (Enemy2, Enemy2Position.transform.position, Enemy2Position.transform.rotation);
			Instantiate (Enemy3, Enemy3Position.transform.position, Enemy3Position.transform.rotation);
			Instantiate (Enemy4, Enemy4Position.transform.position, Enemy4Position.transform.rotation);
			Instantiate (Enemy5, Enemy5Position.transform.position, Enemy5Position.transform.rotation);
			Instantiate (Enemy6, Enemy6Position.transform.position, Enemy6Position.transform.rotation);
		}
	}
	// Update is called once per frame
	void Update ()
	{
		Debug.DrawRay (transform.position,transform.forward*60, Color.green);


		// Re-evaluated every frame, so the overlay shows only while both static flags are true at
		// the same time.
		if (Enemy_Script.bloodPicture == true && CameraScript2.iszoom == true) {
			blood.SetActive (true);
		} else {
			blood.SetActive (false);
		}

		// Example: with Minutes 1 and Seconds 10, after 10 s Seconds becomes 59 and Minutes 0, and
		// after 59 more seconds the fail branch runs.
		if (Seconds <= 0.0f) {
			Seconds = 59f;
			if (Minutes >= 1) {
				Minutes--;
			} else {
				Minutes = 0;
				Seconds = 0;
				timeSet.text = Minutes.ToString ("f0") + ":0" + Seconds.ToString ("f0");
				// Once timeScale is 0, each later frame enters this branch again with Seconds at
				// 0, which keeps the display at 0:00 while this flag blocks a second panel and ad.
				if (notRepeat == false) {
					LevelFailPanel.SetActive (true);
					BackgroundMusic.SetActive (false);
					LevelFailMusic.SetActive (true);
					HZInterstitialAd.show("default");
					notRepeat = true;
					Time.timeScale = 0f;
				}
			}
		} else {
			Seconds -= Time.deltaTime;
		}

		// Zero-pads single digits. Example: 8.6 seconds rounds to 9 and shows as 1:09, while 9.6
		// rounds to 10 and shows as 1:10.
		if (Mathf.Round (Seconds) <= 9) {
			timeSet.text = Minutes.ToString ("f0") + ":0" + Seconds.ToString ("f0");
		} else {
			timeSet.text = Minutes.ToString ("f0") + ":" + Seconds.ToString ("f0");
		}
	
	}

	/// <summary>
	/// Waits 6 seconds of scaled time, so it holds while timeScale is 0, then spawns Enemy1 at the
	/// stored death spot with the prefab's rotation. If the flag is already false it ends without
	/// spawning.
	/// </summary>
	IEnumerator enemy1go ()
	{
		if (enemy1 == true) {
			yield return new WaitForSeconds (6f);
			Instantiate (Enemy1, Enemeypos1, Enemy1.transform.rotation);
			enemy1 = false;
		}
	}

	/// <summary>
	/// Same as enemy1go, for the Enemy2 slot.
	/// </summary>
	IEnumerator enemy2go ()
	{
		if (enemy2 == true) {
			yield return new WaitForSeconds (6f);
			Instantiate (Enemy2, Enemeypos2, Enemy2.transform.rotation);
			enemy2 = false;
		}
	}

	/// <summary>
	/// Same as enemy1go, for the Enemy3 slot.
	/// </summary>
	IEnumerator enemy3go ()
	{
		if (enemy3 == true) {
			yield return new WaitForSeconds (6f);
			Instantiate (Enemy3, Enemeypos3, Enemy3.transform.rotation);
			enemy3 = false;
		}
	}

	/// <summary>
	/// Same as enemy1go, for the Enemy4 slot.
	/// </summary>
	IEnumerator enemy4go ()
	{
		if (enemy4 == true) {
			yield return new WaitForSeconds (6f);
			Instantiate (Enemy4, Enemeypos4, Enemy4.transform.rotation);
			enemy4 = false;
		}
	}

	/// <summary>
	/// Same as enemy1go, for the Enemy5 slot.
	/// </summary>
	IEnumerator enemy5go ()
	{
		if (enemy5 == true) {
			yield return new WaitForSeconds (6f);
			Instantiate (Enemy5, Enemeypos5, Enemy5.transform.rotation);
			enemy5 = false;
		}
	}

	/// <summary>
	/// Same as enemy1go, for the Enemy6 slot.
	/// </summary>
	IEnumerator enemy6go ()
	{
		if (enemy6 == true) {
			yield return new WaitForSeconds (6f);
			Instantiate (Enemy6, Enemeypos6, Enemy6.transform.rotation);
			enemy6 = false;
		}
	}

	public void FireButtonClicked ()
	{
		// The shot sound plays on every click, whether the ray hits or misses.
		audio.Play ();
		RaycastHit hit;
		Ray ray = new Ray (transform.position, transform.forward);
		// Reaches 100 units, farther than the 60-unit debug ray that Update draws along the same
		// line.
		if (Physics.Raycast (ray, out hit, 100)) {
			if (hit.transform.gameObject.tag == "Enemy") {
				R_EnemyNumbers = R_EnemyNumbers - 1;
				RemainingText.text = "  Rem. : " + R_EnemyNumbers.ToString ();
				// Destroy takes effect after the current frame, so the iMove fetched below for
				// Stop still exists.
				Destroy (hit.transform.gameObject.GetComponent<iMove> ());
				// After retagging, later hits on this body no longer match Enemy, and the headshot
				// branch skips this enemy's head.
				hit.transform.gameObject.tag = "Finish";
				hit.transform.animation.Play ("Daying_on_back");
				hit.transform.animation.Play ("Daying_on_back", PlayMode.StopAll);
				KillText.SetActive (true);
				StartCoroutine ("TextTime");
				Instantiate (EnemyBlood, hit.point, EnemyBlood.transform.rotation);
				EnemyHitSound.SetActive (true);
				count = count + 1;
				score = score + 2;
				countText.text = "Score : " + score.ToString ();
				Points2TextImage.SetActive (true);
				Body = hit.transform.gameObject;
				hit.transform.gameObject.GetComponent<iMove> ().Stop ();
				// Instantiate names each clone after its prefab plus (Clone), so the name picks
				// the respawn slot; any other name gets no respawn.
				if (hit.transform.gameObject.name == "Enemy1(Clone)") {
					Enemeypos1 = hit.transform.position;
					enemy1 = true;
					StartCoroutine ("enemy1go");
				}
				if (hit.transform.gameObject.name == "Enemy2(Clone)") {
					Enemeypos2 = hit.transform.position;
					enemy2 = true;
					StartCoroutine ("enemy2go");
				}
				if (hit.transform.gameObject.name == "Enemy3(Clone)") {
					Enemeypos3 = hit.transform.position;
					enemy3 = true;
					StartCoroutine ("enemy3go");
				}
				if (hit.transform.gameObject.name == "Enemy4(Clone)") {
					Enemeypos4 = hit.transform.position;
					enemy4 = true;
					StartCoroutine ("enemy4go");
				}
				if (hit.transform.gameObject.name == "Enemy5(Clone)") {
					Enemeypos5 = hit.transform.position;
					enemy5 = true;
					StartCoroutine ("enemy5go");
				}
				if (hit.transform.gameObject.name == "Enemy6(Clone)") {
					Enemeypos6 = hit.transform.position;
					enemy6 = true;
					StartCoroutine ("enemy6go");
				}
				// The corpse is removed after DestroyTime (3 s by default), before the 6 s respawn
				// appears.
				Destroy (Body, DestroyTime);
			} else if (hit.transform.gameObject.tag == "HeadShot" && hit.transform.parent.gameObject.tag != "Finish") {
				R_EnemyNumbers = R_EnemyNumbers - 1;
				RemainingText.text = "  Rem. : " + R_EnemyNumbers.ToString ();
				Destroy (hit.transform.parent.gameObject.GetComponent<iMove> ());
				hit.transform.parent.gameObject.tag = "Finish";
				hit.transform.parent.animation.Play ("Daying_on_back");
				hit.transform.parent.animation.Play ("Daying_on_back", PlayMode.StopAll);
				count = count + 1;
				score = score + 4;
				countText.text = "Score : " + score.ToString ();
				Points4TextImage.SetActive (true);
				Instantiate (EnemyBlood, hit.transform.parent.position, hit.transform.parent.rotation);
				EnemyHitSound.SetActive (true);
				headshotText.SetActive (true);
				HeadShotMusic.SetActive (true);
				HeadShotImage.SetActive (true);
				StartCoroutine ("TextTime");
				Body = hit.transform.parent.gameObject;
				hit.transform.parent.gameObject.GetComponent<iMove> ().Stop ();
				if (hit.transform.parent.gameObject.name == "Enemy1(Clone)") {
					Enemeypos1 = hit.transform.parent.position;
					enemy1 = true;
					StartCoroutine ("enemy1go");
				}
				if (hit.transform.parent.gameObject.name == "Enemy2(Clone)") {
					Enemeypos2 = hit.transform.parent.position;
					enemy2 = true;
					StartCoroutine ("enemy2go");
				}
				if (hit.transform.parent.gameObject.name == "Enemy3(Clone)") {
					Enemeypos3 = hit.transform.parent.position;
					enemy3 = true;
					StartCoroutine ("enemy3go");
				}
				if (hit.transform.parent.gameObject.name == "Enemy4(Clone)") {
					Enemeypos4 = hit.transform.parent.position;
					enemy4 = true;
					StartCoroutine ("enemy4go");
				}
				if (hit.transform.parent.gameObject.name == "Enemy5(Clone)") {
					Enemeypos5 = hit.transform.parent.position;
					enemy5 = true;
					StartCoroutine ("enemy5go");
				}
				if (hit.transform.parent.gameObject.name == "Enemy6(Clone)") {
					Enemeypos6 = hit.transform.parent.position;
					enemy6 = true;
					StartCoroutine ("enemy6go");
				}

				Destroy (Body, DestroyTime);
			}
		}
		// Checked after every click, misses included. Example: with EnemyNumbers at 6 the level
		// completes on the sixth kill, whether of original or respawned enemies.
		if (count == EnemyNumbers) {
			LevelCompletePanel.SetActive (true);
			LevelCompleteMusic.SetActive (true);
			BackgroundMusic.SetActive (false);
			Advertisement.Show (); 
			Time.timeScale = 0f;
		}
	}
	/// <summary>
	/// Hides every hit-feedback object one second after a kill, so the next hit switches them on
	/// again from inactive; it waits on scaled time and holds while the game is paused.
	/// </summary>
	IEnumerator TextTime ()
	{
		yield return new WaitForSeconds (1);
		HeadShotMusic.SetActive (false);
		EnemyHitSound.SetActive (false);
		headshotText.SetActive (false);
		KillText.SetActive (false);
		HeadShotImage.SetActive (false);
		Points2TextImage.SetActive (false);
		Points4TextImage.SetActive (false);
		headshotText.SetActive (false);

	}
}
