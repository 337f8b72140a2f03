/*
 * Exercises the front-end scenes: the splash hand-off to Home, HomeScreen's aircraft browser with
 * its saved totals, audio toggles, links and leaderboard button, and the Hangar, which shows
 * progress by the stored diamond total. Tests that need saved state write PlayerPrefs or
 * DataManager fields before loading, so the scene's start-up code reads them. HomeScreen is driven
 * either through text commands or by direct calls, and Output captures what a call logs so the
 * order of analytics and URL calls can be checked.
 */
using System.Linq;
using EasyMobile;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The splash, the home screen and the hangar.
/// </summary>
public class HomeTests : GameTest
{
	[Fact]
	public void SplashLoadsHomeWhenTheVideoEnds()
	{
		Run("load Splash");
		// Still on Splash after 170 frames and on Home 15 frames later, so the switch happens
		// within that window.
		Run("frames 170");
		Assert.Equal("Splash", SceneManager.GetActiveScene().name);
		Run("frames 15");
		Assert.Equal("Home", SceneManager.GetActiveScene().name);
		Assert.NotNull(Find<HomeScreen>());
	}

	[Fact]
	public void HomeShowsSavedTotalsTheFirstAircraftAndTheMuteState()
	{
		PlayerPrefs.SetFloat(SaveManager.keyHighScore, 1234);
		PlayerPrefs.SetInt(SaveManager.keyTotalDiamonds, 60);
		DataManager.isAudioMuted = true;
		SafeArea(new Rect(0, 34, 1080, 1842));
		Run("load Home");
		Run("frames 1");
		HomeScreen home = Find<HomeScreen>();
		// A high score of 1234 is shown as "001 234", the same six-digit format the game uses.
		Assert.Equal("001 234", home.highScoreTMP.text);
		Assert.Equal("60", home.totalDiamondsTMP.text);
		// The browser opens on the first of nine aircraft, and two count as unlocked even though
		// the test sets no unlock keys.
		Assert.Equal("Helicopter", home.nameTMP.text);
		Assert.Equal("1/9", home.countTMP.text);
		Assert.Equal("2/9", home.numUnlockedTMP.text);
		// The muted flag set before loading keeps the music off and shows the audio-off button.
		Assert.False(home.bgMusic.isPlaying);
		Assert.True(home.ButtonAudioOff.activeSelf);
		Assert.Equal(-64f, home.HUD.anchoredPosition.y);
	}

	[Fact]
	public void ArrowsBrowseAndWrapShowingTheLockAndTheTheme()
	{
		Run("load Home");
		Run("frames 1");
		HomeScreen home = Find<HomeScreen>();
		// Left from the first aircraft wraps to the ninth. After 40 frames it sits at x = 0 and
		// the first at 6, with the lock, a 5000 price and only the blue background opaque.
		Run("call HomeScreen ArrowLeft");
		Run("frames 40");
		Assert.Equal("UFO", home.nameTMP.text);
		Assert.Equal("9/9", home.countTMP.text);
		Assert.Equal(0f, home.characters[8].transform.position.x);
		Assert.Equal(6f, home.characters[0].transform.position.x);
		Assert.Equal(1f, home.lockedIcon.color.a);
		Assert.Equal(1f, home.diamondsNeeded.alpha);
		Assert.Equal("5000", home.diamondsNeededTMP.text);
		Assert.Equal(new[] { 0f, 0f, 1f, 0f }, new[] { home.bgPurple1, home.bgPurple2, home.bgBlue, home.bgOrangeYellow }.Select(i => i.color.a));
		// Right wraps back to the first aircraft, which moves the UFO to -6, hides the lock and
		// makes the first purple background opaque again.
		Run("call HomeScreen ArrowRight");
		Run("frames 40");
		Assert.Equal("1/9", home.countTMP.text);
		Assert.Equal(-6f, home.characters[8].transform.position.x);
		Assert.Equal(0f, home.lockedIcon.color.a);
		Assert.Equal(new[] { 1f, 0f, 0f, 0f }, new[] { home.bgPurple1, home.bgPurple2, home.bgBlue, home.bgOrangeYellow }.Select(i => i.color.a));
	}

	[Fact]
	public void PlayLoadsTheGameOnlyForAnUnlockedAircraft()
	{
		Run("load Home");
		Run("frames 1");
		// The second aircraft is locked, so Play stays on Home. Back on the first, Play loads
		// GameZ at once.
		Run("call HomeScreen ArrowRight");
		Run("call HomeScreen OnButtonPlay");
		Assert.Equal("Home", SceneManager.GetActiveScene().name);
		Run("call HomeScreen ArrowLeft");
		Run("call HomeScreen OnButtonPlay");
		Assert.Equal("GameZ", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void MoreTogglesTheMenuAndMuteCarriesIntoTheGame()
	{
		Run("load Home");
		Run("frames 1");
		HomeScreen home = Find<HomeScreen>();
		home.OnButtonMore();
		Assert.True(home.MenuExpanded.activeSelf);
		home.OnButtonMore();
		Assert.False(home.MenuExpanded.activeSelf);
		// OnButtonAudioOn turns the music off and hides its own button, and OnButtonAudioOff turns
		// it back on. The state set last carries into GameZ.
		home.OnButtonAudioOn();
		Assert.False(home.bgMusic.isPlaying);
		Assert.False(home.ButtonAudioOn.activeSelf);
		home.OnButtonAudioOff();
		Assert.True(home.bgMusic.isPlaying);
		home.OnButtonAudioOn();
		home.OnButtonPlay();
		Run("frames 1");
		Assert.False(GameManagerLL.Instance.bgMusic.isPlaying);
	}

	[Fact]
	public void LinksRecordTheirEventBeforeOpeningTheirPage()
	{
		Run("load Home");
		HomeScreen home = Find<HomeScreen>();
		// Donate logs its event and opens the donate screen, and OnButtonHome closes it again.
		Assert.Contains("Analytics event: ClickedDonateButton", Output(home.OnButtonDonate));
		Assert.True(home.DonateScreen.activeSelf);
		home.OnButtonHome();
		Assert.False(home.DonateScreen.activeSelf);
		string register = Output(home.OnButtonRegister);
		// The analytics line must come before the URL line in the output, both here and for the
		// game-over give-life button.
		Assert.True(register.IndexOf("Analytics event: ClickedRegisterURLFromHome") < register.IndexOf("Open URL: https://registerme.org/"));
		Run("load GameZ");
		string giveLife = Output(Find<GuiGameLL>().OnButtonGiveLife);
		Assert.True(giveLife.IndexOf("Analytics event: ClickedRegisterURLFromGameOver") < giveLife.IndexOf("Open URL: https://donor-registry.example/"));
	}

	[Fact]
	public void LeaderboardShowsOnceSignedInElseSignsIn()
	{
		Run("load Home");
		// Game services are not initialized at load; they are after the first frame.
		Assert.False(GameServices.IsInitialized());
		Run("frames 1");
		Assert.True(GameServices.IsInitialized());
		// While signed in, the reported score appears in the leaderboard output. After SignOut no
		// leaderboard is shown, but the services stay initialized.
		GameServices.ReportScore(120, "High Scores", null);
		Assert.Contains("Leaderboard High Scores: 120", Output(Find<HomeScreen>().OnButtonLeaderboard));
		SignOut();
		Assert.DoesNotContain("Leaderboard High Scores", Output(Find<HomeScreen>().OnButtonLeaderboard));
		Assert.True(GameServices.IsInitialized());
	}

	[Fact]
	public void HangarShowsTheLastAircraftReachedAndRecordsItsUnlocks()
	{
		// A total of 200 shows Pegasus and stores unlock flags for the cargo plane and Pegasus,
		// but not for the crop duster.
		PlayerPrefs.SetInt(SaveManager.keyTotalDiamonds, 200);
		Run("load Home");
		Run("frames 40");
		Hangar hangar = Find<Hangar>();
		Assert.Equal(new[] { "HangarPegasus" }, hangar.characters.Where(c => c.activeSelf).Select(c => c.name));
		Assert.Equal("Pegasus", hangar.characterName.text);
		Assert.Equal(1, PlayerPrefs.GetInt(SaveManager.keyUnlockedCargoPlane));
		Assert.Equal(1, PlayerPrefs.GetInt(SaveManager.keyUnlockedPegasus));
		Assert.Equal(0, PlayerPrefs.GetInt(SaveManager.keyUnlockedCropDuster));
		Assert.Equal(new Vector3(1.1f, 0.1f, 36.4f), hangar.hangar.transform.position);
		Assert.Equal(new Vector3(0f, 11.428f, -1.225f), hangar.hangar.transform.rotation.eulerAngles);
	}

	[Fact]
	public void HangarThresholdsAreInclusive()
	{
		// A total of exactly 50 shows the cargo plane, so a total equal to the threshold counts as
		// reached.
		PlayerPrefs.SetInt(SaveManager.keyTotalDiamonds, 50);
		Run("load Home");
		Run("frames 1");
		Assert.Equal("Cargo Plane", Find<Hangar>().characterName.text);
	}

	[Fact]
	public void OnlyAStoredOneUnlocksAnAircraft()
	{
		Run("load Home");
		HomeScreen home = Find<HomeScreen>();
		// Only a stored value of 1 unlocks an aircraft: 2 does not. Storing 0 for the heli key
		// locks even the default Character, which otherwise counts as unlocked with no key stored.
		Assert.True(home.CheckUnlocked(new Character()));
		Assert.False(home.CheckUnlocked(new Character { characterType = CharacterType.Blimp }));
		PlayerPrefs.SetInt(SaveManager.keyUnlockedBlimp, 2);
		Assert.False(home.CheckUnlocked(new Character { characterType = CharacterType.Blimp }));
		PlayerPrefs.SetInt(SaveManager.keyUnlockedBlimp, 1);
		PlayerPrefs.SetInt(SaveManager.keyUnlockedHeli, 0);
		Assert.True(home.CheckUnlocked(new Character { characterType = CharacterType.Blimp }));
		Assert.False(home.CheckUnlocked(new Character()));
	}
}
