// The main menu, the loading screen and the level selection.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts in scene 0, the main menu, with no frame run yet, because Play's constructor
/// loads the scene but does not step it.
/// </summary>
public class MenuTests : Play {

	[Fact]
	public void SoundButtonsMuteUnmuteAndKeepTheStateAcrossScenes () {
		// One frame starts the menu scripts, and only then do the sound buttons show their state.
		Do ("wait 0.03");
		Assert.True (Find ("soundOnBtn").activeSelf);
		Assert.False (Find ("soundOffBtn").activeSelf);
		Do ("click onSoundOnButton");
		// Muting sets AudioListener.pause; since that value is static it stays set through later
		// scene loads until the unmute button clears it.
		Assert.True (AudioListener.pause);
		Open (1);
		Do ("click FireButtonClicked");
		// With sound muted, firing in Level_1 plays no AudioSource.
		Assert.DoesNotContain ("AudioSource.Play", Said);
		Host.Load (0);
		Do ("wait 0.03");
		Assert.True (Find ("soundOffBtn").activeSelf);
		Assert.False (Find ("soundOnBtn").activeSelf);
		Do ("click onSoundOffButton");
		Assert.False (AudioListener.pause);
		Assert.True (Find ("soundOnBtn").activeSelf);
		Assert.False (Find ("soundOffBtn").activeSelf);
	}

	[Fact]
	public void MenuStartsTheAds () {
		Do ("wait 0.03");
		// Carriage returns are removed so the expected order of the ad start-up lines also matches
		// where the console writes \r\n line endings.
		Assert.Contains ("HeyzapAds.start YOUR_HEYZAP_PUBLISHER_ID 0\nHZInterstitialAd.fetch default\nGoogleMobileAdsDemoScript.ShowBanner\n"
		                 + "StartAppWrapper.init\nStartAppWrapper.loadAd\n", Said.Replace ("\r", ""));
	}

	[Fact]
	public void BackKeyShowsAnAdAndTheQuitPanelEachTime () {
		Do ("key Escape");
		Assert.True (Find ("quitPanel").activeSelf);
		Do ("click onNoButton");
		Assert.False (Find ("quitPanel").activeSelf);
		Do ("key Escape");
		Assert.True (Find ("quitPanel").activeSelf);
		// Every Escape press shows an ad, so two presses give two showAd lines.
		Assert.Equal (2, Times ("StartAppWrapper.showAd"));
		Assert.False (Host.quit);
		Do ("click onYesButton");
		// The Yes button sets Host.quit, and this flag ends the console loop in Program.Main.
		Assert.True (Host.quit);
	}

	[Fact]
	public void PlayOpensTheLoadingScene () {
		Do ("click onPlayButton");
		Assert.Equal ("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void StorePagesOpen () {
		Do ("click onRateUsButton", "click onMoreGames");
		Assert.Contains ("Application.OpenURL https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME", Said);
		Assert.Contains ("Application.OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Said);
	}

	[Fact]
	public void LoadingScreenRunsTimeAndGivesWayToTheLevelSelectionAfterEightSeconds () {
		// Stopping time before Play checks that the loading scene sets the time scale back to 1.
		Time.timeScale = 0;
		Do ("click onPlayButton", "wait 7.8");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Find ("LoadingScreen").activeSelf);
		// At 7.8 s the loading screen is still up; by 8.1 s the selection has replaced it.
		Assert.False (Find ("NextScreen").activeSelf);
		Do ("wait 0.3");
		Assert.False (Find ("LoadingScreen").activeSelf);
		Assert.True (Find ("NextScreen").activeSelf);
	}

	[Fact]
	public void LevelButtonShowsTheSpinnerAndAnAdAndOpensItsLevel () {
		Do ("click onPlayButton", "wait 8.2", "click onLevel_3Button");
		Assert.Contains ("Handheld.StartActivityIndicator Large\nStartAppWrapper.showAd\nStartAppWrapper.loadAd\nHandheld.StopActivityIndicator\n", Said.Replace ("\r", ""));
		// Level_3 is build index 4, because Level_n always sits at scene n + 1.
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal ("Level_3", Application.loadedLevelName);
		Host.Load (1);
		Do ("wait 8.2", "click onBackButton");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LockOverlayHidesOnlyWhenItsKeyHoldsItsNumber () {
		PlayerPrefs.SetInt ("Lock5", 5);
		// Lock6 holds 7, not 6, so its overlay stays; Lock1 has no key stored and stays too.
		PlayerPrefs.SetInt ("Lock6", 7);
		Do ("click onPlayButton", "wait 8.2");
		Assert.False (Find ("Lock5").activeSelf);
		Assert.True (Find ("Lock6").activeSelf);
		Assert.True (Find ("Lock1").activeSelf);
	}

	[Fact]
	public void NextUnlocksTheLevelJustFinished () {
		Open (5);
		Do ("click NextBtnPressed");
		Assert.Equal ("Level_6", Application.loadedLevelName);
		// Next from Level_5 stores 5 under Lock5 before opening Level_6, and that value is what
		// hides the Lock5 overlay.
		Assert.Equal (5, PlayerPrefs.GetInt ("Lock5"));
		Host.Load (1);
		Do ("wait 8.2");
		Assert.False (Find ("Lock5").activeSelf);
		Assert.True (Find ("Lock6").activeSelf);
	}

	[Fact]
	public void BackKeyShowsTheLoadedStartAppAdElseQuits () {
		// The first Escape press uses up the ad that is already loaded; the second press finds
		// none loaded, and then the app quits.
		Do ("click onPlayButton", "wait 0.03", "key Escape");
		Assert.Equal (1, Times ("StartAppWrapper.showAd"));
		Assert.False (Host.quit);
		Do ("key Escape");
		Assert.True (Host.quit);
	}
}
