// A level: its start, countdown, shots, the enemies' fire, health, scope, tilt and panels.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test loads a level built by Scenes.Level and drives it only through the console commands
/// and the frame loop from Play.
/// </summary>
public class LevelTests : Play {

	static string Spawned (int n) {
		Open (n);
		// Lists the enemies a level spawned in scene order, with the "(Clone)" suffix removed, so
		// the spawn set can be compared as a single string.
		return string.Join (" ", Host.objects.Where (o => o.name.EndsWith ("(Clone)")).Select (o => o.name.Replace ("(Clone)", "")));
	}

	[Fact]
	public void LevelStartsWithAllSixEnemiesAtTheMarkersAndAFreshScore () {
		Open (1);
		// Killing an enemy in Level_1 first shows that the score does not carry over into the next
		// level that opens.
		Aim (3, 0);
		Do ("click FireButtonClicked");
		Open (2);
		for (int k = 1; k <= 6; k++)
			Assert.Equal (Find ("Enemy" + k + "Position").transform.position.z, Find ("Enemy" + k + "(Clone)").transform.position.z);
		Assert.Equal ("Score : 0", Text ("countText"));
		Assert.Equal ("  Rem. : 4", Text ("RemainingText"));
		Assert.True (Find ("BackgroundMusic").activeSelf);
		Assert.Contains ("Advertisement.Initialize YOUR_UNITY_ADS_GAME_ID", Said);
	}

	[Fact]
	public void EachLevelNameSpawnsItsOwnEnemies () {
		Assert.Equal ("Enemy1 Enemy2 Enemy3 Enemy4", Spawned (1));
		// Level_1 instead leaves its enemies at the prefab depth of z 60.
		Assert.Equal (60, Find ("Enemy1(Clone)").transform.position.z);
		Assert.Equal ("Enemy1 Enemy2 Enemy3 Enemy4 Enemy6", Spawned (4));
		Assert.Equal ("Enemy1 Enemy2 Enemy3 Enemy4 Enemy6", Spawned (6));
		Assert.Equal ("Enemy1 Enemy2 Enemy3 Enemy4 Enemy6", Spawned (7));
		Assert.Equal ("Enemy2 Enemy3 Enemy4 Enemy5 Enemy6", Spawned (9));
	}

	[Fact]
	public void CountdownRunsOutIntoTheFailPanelOnceAndStopsTime () {
		Open (1);
		Do ("wait 1");
		Assert.Equal ("0:29", Text ("timeSet"));
		// 1 + 29.5 = 30.5 s have passed, more than the 30 s of Level_1, so the timer reads 0:00
		// and the level has failed.
		Do ("wait 29.5");
		Assert.Equal ("0:00", Text ("timeSet"));
		Assert.True (Find ("LevelFailPanel").activeSelf);
		Assert.True (Find ("LevelFailMusic").activeSelf);
		Assert.False (Find ("BackgroundMusic").activeSelf);
		Assert.Equal (0, Time.timeScale);
		// A time scale of 0 makes every frame's deltaTime 0, so this extra wait checks that the
		// fail ad is shown only once.
		Do ("wait 1");
		Assert.Equal (1, Times ("HZInterstitialAd.show default"));
	}

	[Fact]
	public void CountdownWrapsAMinuteTo59AndPadsSingleDigits () {
		Open (2);
		Do ("wait 21");
		// 1:30 minus 21 s leaves 69 s, which reads as "1:09" with the seconds padded to two
		// digits.
		Assert.Equal ("1:09", Text ("timeSet"));
		Do ("wait 9.5");
		// After 30.5 s in all, 59.5 s remain; the minute wraps from 1:00 down to "0:59".
		Assert.Equal ("0:59", Text ("timeSet"));
		Assert.False (Find ("LevelFailPanel").activeSelf);
	}

	[Fact]
	public void BodyShotsScoreKillRespawnAndWinTheLevel () {
		Open (1);
		Aim (3, 0);
		GameObject enemy = Find ("Enemy4(Clone)");
		Do ("click FireButtonClicked");
		float killed = Time.time;
		Assert.Equal ("Score : 2", Text ("countText"));
		Assert.Equal ("  Rem. : 3", Text ("RemainingText"));
		Assert.True (Find ("KillText").activeSelf);
		Assert.True (Find ("Points2TextImage").activeSelf);
		// The killed enemy is tagged Finish, and a second shot at it scores nothing, as the
		// head-shot test shows.
		Assert.Equal ("Finish", enemy.tag);
		Assert.Contains ("Animation.Play Daying_on_back StopAll on Enemy4(Clone)", Said);
		Vector3 fell = enemy.transform.position;
		Do ("wait 1");
		Assert.Equal (fell, enemy.transform.position);
		Assert.False (Find ("KillText").activeSelf);
		Assert.False (Find ("Points2TextImage").activeSelf);
		// 3.1 s after the kill the corpse has been removed from the scene.
		Do ("wait 2.1");
		Assert.Null (Find ("Enemy4(Clone)"));
		Until (() => Find ("Enemy4(Clone)") != null);
		// The replacement copy appears about six seconds after the kill, in the spot where the old
		// one fell.
		Assert.InRange (Time.time - killed, 5.95f, 6.05f);
		Assert.Equal (fell, Find ("Enemy4(Clone)").transform.position);
		Assert.Equal ("Enemy", Find ("Enemy4(Clone)").tag);
		// x runs -3, -9, -15 for Enemy3, Enemy2 and Enemy1; with the earlier Enemy4 kill these
		// make the four kills that complete the level.
		for (int x = -3; x >= -15; x -= 6) {
			Assert.False (Find ("LevelCompletePanel").activeSelf);
			Aim (x, 0);
			Do ("click FireButtonClicked");
		}
		Assert.True (Find ("LevelCompletePanel").activeSelf);
		Assert.True (Find ("LevelCompleteMusic").activeSelf);
		Assert.False (Find ("BackgroundMusic").activeSelf);
		Assert.Contains ("Advertisement.Show", Said);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void MissScoresNothing () {
		Open (1);
		// The camera still stands at x 0, in the 6-unit gap between Enemy3 at -3 and Enemy4 at 3.
		Do ("click FireButtonClicked");
		Assert.Equal ("Score : 0", Text ("countText"));
		Assert.Equal ("  Rem. : 4", Text ("RemainingText"));
		Assert.False (Find ("KillText").activeSelf);
	}

	[Fact]
	public void HeadShotScoresFourAndKillsTheHeadsEnemy () {
		Open (1);
		Aim (-3, 2);
		GameObject enemy = Find ("Enemy3(Clone)");
		Do ("click FireButtonClicked");
		Assert.Equal ("Score : 4", Text ("countText"));
		Assert.Equal ("Finish", enemy.tag);
		Assert.Null (enemy.GetComponent<iMove> ());
		Assert.True (Find ("headshotText").activeSelf);
		Assert.True (Find ("HeadShotImage").activeSelf);
		Assert.True (Find ("Points4TextImage").activeSelf);
		// The second shot hits the same enemy, which is already tagged Finish, so the score stays
		// at 4.
		Do ("click FireButtonClicked");
		Assert.Equal ("Score : 4", Text ("countText"));
		Do ("wait 3.1");
		Assert.Null (Find ("Enemy3(Clone)"));
		// 6.1 s after the kill, a new copy of Enemy3 has spawned.
		Do ("wait 3");
		Assert.NotNull (Find ("Enemy3(Clone)"));
	}

	[Fact]
	public void EnemiesFaceThePlayerAndFireEveryDelayTimeWithBloodOnlyWhenZoomed () {
		Open (2);
		Do ("wait 0.03");
		GameObject enemy = Find ("Enemy1(Clone)");
		Vector3 toPlayer = (Find ("Player").transform.position - enemy.transform.position).normalized;
		Assert.Equal (toPlayer.x, enemy.transform.forward.x, 3);
		Assert.Equal (toPlayer.z, enemy.transform.forward.z, 3);
		Until (() => Times ("AudioSource.Play Enemy1(Clone)") == 1);
		float first = Time.time;
		Do ("wait 0.1");
		Assert.False (Find ("blood").activeSelf);
		// This right click zooms the scope, as the scope test shows, so the enemy's next shot is
		// expected to show blood.
		Do ("rclick 400 240");
		Until (() => Times ("AudioSource.Play Enemy1(Clone)") == 2);
		// The second shot comes 5 to 5.1 s after the first one.
		Assert.InRange (Time.time - first, 5f, 5.1f);
		Do ("wait 0.1");
		Assert.True (Find ("blood").activeSelf);
		Do ("wait 0.2");
		Assert.False (Find ("blood").activeSelf);
	}

	[Fact]
	public void HealthLosesATenthAHitAndFailsOnceOnTheTenth () {
		Open (2);
		Image bar = Find ("hbar").GetComponent<Image> ();
		Until (() => bar.fillAmount < 1);
		// One hit takes the bar from 1 to 0.9.
		Assert.Equal (0.9f, bar.fillAmount, 4);
		Until (() => bar.fillAmount < 0.15f);
		// At the ninth hit the bar reads 0.1 and the level has not failed yet.
		Assert.False (Find ("LevelFailPanel").activeSelf);
		Until (() => bar.fillAmount == 0);
		Assert.True (Find ("LevelFailPanel").activeSelf);
		Assert.True (Find ("LevelFailMusic").activeSelf);
		Assert.False (Find ("BackgroundMusic").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Enemy_Script.count = 1;
		Do ("wait 0.1");
		Assert.Equal (1, Times ("HZInterstitialAd.show default"));
	}

	[Fact]
	public void ScopeZoomsOntoAHitTargetAndTheZoomButtonReturnsIt () {
		Open (2);
		Do ("rclick 400 240");
		Assert.Equal (new Vector3 (0, 0, 34.8f), Find ("cam").transform.position);
		Assert.True (Find ("Aim").activeSelf);
		Do ("click ZoomButtonClicked");
		Assert.Equal (new Vector3 (0, 0, 24.8f), Find ("cam").transform.position);
		Assert.False (Find ("Aim").activeSelf);
	}

	[Fact]
	public void ScopeIgnoresWhatIsNotTaggedHit () {
		Open (2);
		// A click 23 pixels off the centre column does not zoom, so the camera stays at z 24.8 and
		// Aim stays hidden.
		Do ("rclick 423 240");
		Assert.Equal (new Vector3 (0, 0, 24.8f), Find ("cam").transform.position);
		Assert.False (Find ("Aim").activeSelf);
	}

	[Fact]
	public void TiltMovesTheCameraWithinItsBoundsAtZ24_8 () {
		Open (2);
		// The camera is moved to the origin so that its depth has to be set back to 24.8 during
		// the frames that follow.
		Find ("Main Camera").transform.position = Vector3.zero;
		Do ("tilt 3 4", "wait 0.167");
		Vector3 at = Find ("Main Camera").transform.position;
		Assert.Equal (24.8f, at.z);
		Assert.Equal (3, at.x, 3);
		Assert.Equal (4, at.y, 3);
		Do ("wait 2");
		at = Find ("Main Camera").transform.position;
		// After two more seconds the camera is held at the ±20 and ±5 bounds, with slack of up to
		// one frame's step beyond them.
		Assert.InRange (at.x, 20, 20.6f);
		Assert.InRange (at.y, 5, 5.8f);
	}

	[Fact]
	public void PauseResumeHomeAndReload () {
		Open (2);
		Do ("click PauseBtnPressed");
		Assert.Contains ("StartAppWrapper.showAd", Said);
		Assert.True (Find ("PausePanel").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Do ("click ResumeBtnPressed");
		Assert.False (Find ("PausePanel").activeSelf);
		Assert.Equal (1, Time.timeScale);
		GameObject before = Find ("Main Camera");
		Do ("click ReloadBtnPressed");
		Assert.Equal ("Level_2", Application.loadedLevelName);
		// A reload builds new objects, so the Main Camera found afterwards is a different object.
		Assert.NotSame (before, Find ("Main Camera"));
		// The wait gives the reloaded scene a frame to start its scripts before the pause and home
		// clicks; going home also resets the time scale to 1.
		Do ("wait 0.1", "click PauseBtnPressed", "click HomeBtnPressed");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void SpawnedBloodRemovesItselfAfterItsDestroyTime () {
		Open (1);
		Aim (3, 0);
		Do ("click FireButtonClicked");
		Assert.NotNull (Find ("EnemyBlood(Clone)"));
		Do ("wait 1.1");
		// The blood copy spawned by the kill is expected to be removed within 1.1 s.
		Assert.Null (Find ("EnemyBlood(Clone)"));
	}
}
