// The build list, built in code the way the Unity scenes would hold it: the scenes themselves are not
// part of these scripts, and their art, text and sound are blank placeholders named after the field
// they fill.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills Host.scenes in a fixed order: index 0 MainMenu, 1 Loading, then Level_1 to Level_20 at
/// indices 2 to 21, so Level_n is always scene n + 1.
/// </summary>
public static class Scenes {

	public static void Register () {
		// Without clearing, each new registration would add a second copy of the list after the
		// first one and leave the indices running past 21.
		Host.scenes.Clear ();
		Add ("MainMenu", MainMenu);
		Add ("Loading", Loading);
		for (int n = 1; n <= 20; n++) {
			// The name is declared inside the loop so that each lambda keeps its own value;
			// Level_3 builds with the name "Level_3", and name-dependent settings such as the
			// Level_1 timer follow it.
			string name = "Level_" + n;
			Add (name, () => Level (name));
		}
	}

	static void Add (string name, Action build) {
		Host.scenes.Add (new KeyValuePair<string, Action> (name, build));
	}

	static GameObject Make (string name, bool active = true, GameObject parent = null) {
		GameObject made = new GameObject (name);
		made.SetActive (active);
		if (parent != null)
			made.transform.parent = parent.transform;
		return made;
	}

	/// <summary>
	/// Lets the loops below fill numbered public fields such as Lock1 to Lock19 or Enemy1Position
	/// by name; a name with no public field makes GetField return null and the SetValue call then
	/// throws.
	/// </summary>
	static void Set (Component script, string field, object value) {
		script.GetType ().GetField (field).SetValue (script, value);
	}

	static void MainMenu () {
		MainMenu_Script menu = Make ("MainMenu").AddComponent<MainMenu_Script> ();
		// The quit panel starts hidden, and the menu tests expect the Escape key to show it.
		menu.quitPanel = Make ("quitPanel", false);
		menu.soundOnBtn = Make ("soundOnBtn");
		menu.soundOffBtn = Make ("soundOffBtn");
	}

	static void Loading () {
		loadingscript loading = Make ("Loading").AddComponent<loadingscript> ();
		loading.LoadingScreen = Make ("LoadingScreen");
		// The level selection starts inactive, and the menu tests expect it to replace
		// LoadingScreen after about eight seconds.
		loading.NextScreen = Make ("NextScreen", false);
		loading.NextScreen.AddComponent<Level_Selection> ();
		levelUnlock unlock = loading.NextScreen.AddComponent<levelUnlock> ();
		// The nineteen lock overlays are children of NextScreen, so they are shown only while the
		// selection screen is active.
		for (int k = 1; k <= 19; k++)
			Set (unlock, "Lock" + k, Make ("Lock" + k, true, loading.NextScreen));
		Make ("StartAppBackPlugin").AddComponent<StartAppBackPlugin> ();
	}

	/// <summary>
	/// The camera looks along +z from z 24.8; six enemies stand 6 units apart across x, at z 60 as
	/// prefabs and at z 80 at their markers, with a "Hit" target behind them at z 95.
	/// </summary>
	static void Level (string name) {
		GameObject main = Make ("Main Camera");
		main.tag = "MainCamera";
		main.transform.position = new Vector3 (0, 0, 24.8f);
		main.AddComponent<Camera> ();
		Camera_Tilt tilt = main.AddComponent<Camera_Tilt> ();
		// Tilt bounds of ±20 in x and ±5 in y; the tilt test expects the camera to come to rest
		// just past these limits.
		tilt.cameraLeftPosition = -20;
		tilt.cameraRightPosition = 20;
		tilt.cameraBottomPosition = -5;
		tilt.cameraUperPosition = 5;
		main.AddComponent<AudioSource> ();
		player_Controller player = main.AddComponent<player_Controller> ();
		main.AddComponent<PanelShow> ().PausePanel = Make ("PausePanel", false);
		HealthController health = main.AddComponent<HealthController> ();
		health.hbar = Make ("hbar").AddComponent<Image> ();

		CameraScript2 scope = Make ("Scope").AddComponent<CameraScript2> ();
		scope.cam = Make ("cam").AddComponent<Camera> ();
		// The scope camera starts at the main camera's point, z 24.8; the scope test expects
		// zooming to move it to z 34.8 and the zoom button to bring it back.
		scope.cam.transform.position = main.transform.position;
		scope.Aim = Make ("Aim", false);
		scope.zoomOut = true;

		// Parented to the main camera, so the 2-unit box tagged Player moves with the camera as it
		// tilts.
		GameObject body = Make ("Player", true, main);
		body.tag = "Player";
		body.AddComponent<BoxCollider> ().size = new Vector3 (2, 2, 2);
		GameObject target = Make ("Target");
		target.tag = "Hit";
		target.transform.position = new Vector3 (0, 0, 95);
		// The 200 by 200 box tagged Hit stands behind every enemy, so most shots and scope clicks
		// that miss an enemy still meet it.
		target.AddComponent<BoxCollider> ().size = new Vector3 (200, 200, 1);

		for (int k = 1; k <= 6; k++) {
			GameObject enemy = Make ("Enemy" + k);
			enemy.tag = "Enemy";
			// x = 6k - 21 gives -15, -9, -3, 3, 9 and 15 for Enemy1 to Enemy6, so aiming at x 3
			// finds Enemy4 and aiming at x -3 finds Enemy3.
			enemy.transform.position = new Vector3 (6 * k - 21, 0, 60);
			enemy.AddComponent<BoxCollider> ().size = new Vector3 (1.5f, 2.5f, 1.5f);
			GameObject head = Make ("head", true, enemy);
			head.tag = "HeadShot";
			// The head sits 2 units above the enemy's centre with its own collider, which is why
			// aiming at (-3, 2) finds the head of Enemy3.
			head.transform.localPosition = new Vector3 (0, 2, 0);
			head.AddComponent<BoxCollider> ();
			enemy.AddComponent<Enemy_Script> ();
			// The waypoints are offsets from where the enemy starts, so each spawned enemy sways
			// between 0.5 units left and right of that point.
			enemy.AddComponent<iMove> ().waypoints = new[] { new Vector3 (0.5f, 0, 0), new Vector3 (-0.5f, 0, 0) };
			enemy.AddComponent<Animation> ();
			enemy.AddComponent<AudioSource> ();
			// Removing the enemy from the scene turns it into a prefab, and its head goes with it;
			// only copies the player script makes are then in play.
			Host.TakeOut (enemy);
			Set (player, "Enemy" + k, enemy);
			GameObject marker = Make ("Enemy" + k + "Position");
			marker.transform.position = new Vector3 (6 * k - 21, 0, 80);
			Set (player, "Enemy" + k + "Position", marker);
		}
		player.EnemyBlood = Make ("EnemyBlood");
		player.EnemyBlood.AddComponent<dustScript> ();
		Host.TakeOut (player.EnemyBlood);

		// Player and health share one fail panel and the same music objects, so failing by the
		// timer or by lost health toggles the same objects.
		player.LevelFailPanel = health.levelFailedPanel = Make ("LevelFailPanel", false);
		player.BackgroundMusic = health.backGroundMusic = Make ("BackgroundMusic", false);
		player.LevelFailMusic = health.LevelFailMusic = Make ("LevelFailMusic", false);
		foreach (string field in new[] { "LevelCompletePanel", "LevelCompleteMusic", "HeadShotMusic", "EnemyHitSound", "blood",
		                                 "headshotText", "KillText", "HeadShotImage", "Points2TextImage", "Points4TextImage" })
			Set (player, field, Make (field, false));
		player.countText = Make ("countText").AddComponent<Text> ();
		player.RemainingText = Make ("RemainingText").AddComponent<Text> ();
		player.timeSet = Make ("timeSet").AddComponent<Text> ();
		// Four kills complete the level, and the level tests expect the remaining count to start
		// at "  Rem. : 4".
		player.EnemyNumbers = 4;
		// Level_1 is short enough to be lost on time before health runs out; the others last longer.
		player.Minutes = name == "Level_1" ? 0 : 1;
		// Level_1 therefore starts at 0:30 and every other level at 1:30.
		player.Seconds = 30;
	}
}
