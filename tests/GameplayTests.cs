/*
 * Drives the GameZ scene through the GameTest helpers, which take text commands to load scenes,
 * step frames, call methods on components and make objects touch or hit each other. The tests then
 * check the singletons GameManager, GameManagerLL, GuiGameLL and MissionsManager, the scene
 * objects and PlayerPrefs. Three static helpers support the tests: Signs maps each organ to one of
 * a drop zone's sign objects, CurrentSet gives the three organs of the active organ set, and
 * Playing tells whether any audio source is playing a given clip. Tests that need saved or
 * selected state set PlayerPrefs or DataManager fields before loading, so the scene's start-up
 * code reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EasyMobile;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;
using Xunit;

/// <summary>
/// A run of the game, from its start to the game-over screen.
/// </summary>
public class GameplayTests : GameTest
{
	/// <summary>
	/// Builds a lookup from organ type to sign object for one drop zone, with six entries, one per
	/// organ. Filtering it on activeSelf should leave only the zone's own inventoryType.
	/// </summary>
	static Dictionary<InventoryType, GameObject> Signs(DropZone zone)
	{
		return new Dictionary<InventoryType, GameObject>
		{
			{ InventoryType.Lungs, zone.signLungs }, { InventoryType.Heart, zone.signHeart }, { InventoryType.Kidneys, zone.signKidneys },
			{ InventoryType.Intestines, zone.signIntestines }, { InventoryType.Liver, zone.signLiver }, { InventoryType.Pancreas, zone.signPancreas }
		};
	}

	/// <summary>
	/// Set 1 holds lungs, heart and pancreas, and any other value of CurrentOrganSet gives
	/// intestines, liver and kidneys. The first element is the organ the game is expected to
	/// preselect at start.
	/// </summary>
	static InventoryType[] CurrentSet()
	{
		return GameManagerLL.Instance.CurrentOrganSet == 1
			? new[] { InventoryType.Lungs, InventoryType.Heart, InventoryType.Pancreas }
			: new[] { InventoryType.Intestines, InventoryType.Liver, InventoryType.Kidneys };
	}

	/// <summary>
	/// Searches every AudioSource in the scene, so it finds a clip played from any object,
	/// including one spawned by the code under test. A source that holds the clip but has stopped
	/// does not count.
	/// </summary>
	static bool Playing(AudioClip clip)
	{
		return UnityEngine.Object.FindObjectsOfType<AudioSource>().Any(s => s.clip == clip && s.isPlaying);
	}

	[Fact]
	public void GameStartsWithTheSelectedAircraftAnOrganSetAndItsPortrait()
	{
		DataManager.selectedCharacter = new Character { characterType = CharacterType.Blimp };
		// The selected character and the safe area are set before loading so the scene's start-up
		// code reads them. The later HUD assertion checks the offset that results from this rect.
		SafeArea(new Rect(0, 34, 1080, 1842));
		Run("load GameZ");
		Run("frames 1");
		Assert.Equal(CharacterType.Blimp, Find<LevelManagerLL>().CurrentPlayableCharacters.Single().GetComponent<Character>().characterType);
		GuiGameLL gui = GuiGameLL.Instance;
		var buttons = new Dictionary<InventoryType, GameObject>
		{
			{ InventoryType.Lungs, gui.buttonLungs }, { InventoryType.Heart, gui.buttonHeart }, { InventoryType.Kidneys, gui.buttonKidneys },
			{ InventoryType.Intestines, gui.buttonIntestines }, { InventoryType.Liver, gui.buttonLiver }, { InventoryType.Pancreas, gui.buttonPancreas }
		};
		// Both sides are sorted because the dictionary order need not match the order CurrentSet
		// uses. Only the three buttons of the active set may be visible.
		Assert.Equal(CurrentSet().OrderBy(t => t), buttons.Where(b => b.Value.activeSelf).Select(b => b.Key).OrderBy(t => t));
		Assert.Equal(CurrentSet()[0], GameManagerLL.Instance.selectedInventoryType);
		// Every organ starts at a count of one, whichever set is shown.
		Assert.All(Enum.GetValues<InventoryType>(), type => Assert.Equal(1, Count(type)));
		Assert.Equal(-64f, gui.HUD.anchoredPosition.y);
		// The portrait is checked only after 125 more frames. By then only the blimp's portrait
		// object may be active.
		Run("frames 125");
		Assert.Equal(new[] { "PortraitBlimp" }, CharacterPortraits.Instance.characters.Where(c => c.gameObject.activeInHierarchy).Select(c => c.gameObject.name));
	}

	[Fact]
	public void BonusMissionsShowAfterTwoSecondsAndPauseUntilPlay()
	{
		// Clearing the first-time flag means this is not a first play, so the bonus-mission panel
		// appears instead of the interactive tutorial.
		PlayerPrefs.SetInt(SaveManager.keyFirstTimePlaying, 0);
		Run("load GameZ");
		Run("frames 110");
		GuiGameLL gui = GuiGameLL.Instance;
		string[] missions = { gui.bonusMission1TMP.text, gui.bonusMission2TMP.text, gui.bonusMission3TMP.text };
		// Takes the last word of each mission text and requires three distinct values, so no two
		// missions end in the same word.
		Assert.Equal(3, missions.Select(m => m.Split(' ').Last()).Distinct().Count());
		// At frame 110 the panel is still hidden, and 15 frames later it shows.
		Assert.False(gui.bonusMissions.gameObject.activeSelf);
		Run("frames 15");
		Assert.True(gui.bonusMissions.gameObject.activeSelf);
		Assert.Equal(GameManager.GameStatus.Paused, GameManager.Instance.Status);
		// Points are sampled while the panel holds the game paused and checked again 30 frames
		// later, which shows that scoring stops during the pause.
		float points = GameManager.Instance.Points;
		Run("frames 30");
		Assert.Equal(points, GameManager.Instance.Points);
		// Hiding the panel is what resumes the game: the status returns to in progress and the
		// time scale to 1.
		gui.HideBonusMissions();
		Assert.False(gui.bonusMissions.gameObject.activeSelf);
		Assert.Equal(GameManager.GameStatus.GameInProgress, GameManager.Instance.Status);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EachOrganButtonSelectsItsOrganAndLightsOnlyItsGlow()
	{
		Run("load GameZ");
		GuiGameLL gui = GuiGameLL.Instance;
		GameObject[] glows = { gui.lungsGlow, gui.heartGlow, gui.kidneysGlow, gui.intestinesGlow, gui.liverGlow, gui.pancreasGlow };
		Action[] buttons = { gui.OnButtonLungs, gui.OnButtonHeart, gui.OnButtonKidneys, gui.OnButtonIntestines, gui.OnButtonLiver, gui.OnButtonPancreas };
		foreach (InventoryType type in Enum.GetValues<InventoryType>())
		{
			// Both arrays are indexed by the enum's integer value, so they must list the organs in
			// InventoryType declaration order.
			buttons[(int)type]();
			Assert.Equal(type, GameManagerLL.Instance.selectedInventoryType);
			// Exactly one glow may be lit after each press, which also shows that the previous
			// organ's glow was switched off.
			Assert.Equal(new[] { glows[(int)type] }, glows.Where(g => g.activeSelf));
		}
	}

	[Fact]
	public void SwipesChangeLanesWithATiltAndStopAtTheEdges()
	{
		StartGame();
		Transform flyer = Find<LaneFlyerZ>().transform;
		// Fifteen frames into a left move the craft is tilted (positive x angle). After 60 frames
		// in all it rests at x = -3 with no rotation.
		Run("call LaneFlyerZ LeftStart");
		Run("frames 15");
		Assert.True(flyer.rotation.eulerAngles.x > 0);
		Run("frames 45");
		Assert.Equal(-3f, flyer.position.x);
		Assert.Equal(Vector3.zero, flyer.rotation.eulerAngles);
		// A left swipe from the leftmost lane must leave the craft at -3.
		Run("call LaneFlyerZ LeftStart");
		Run("frames 60");
		Assert.Equal(-3f, flyer.position.x);
		// Swiping right tilts the other way and brings the craft back to the centre lane at 0.
		Run("call LaneFlyerZ RightStart");
		Run("frames 15");
		Assert.True(flyer.rotation.eulerAngles.x < 0);
		Run("frames 45");
		Assert.Equal(0f, flyer.position.x);
		// Lanes are 3 units apart: the first of these rights reaches 3, and the second checks that
		// the right edge holds it there.
		Run("call LaneFlyerZ RightStart");
		Run("frames 60");
		Run("call LaneFlyerZ RightStart");
		Run("frames 60");
		Assert.Equal(3f, flyer.position.x);
	}

	[Fact]
	public void LaneFlyerMovesBetweenLanesWithItsCoroutine()
	{
		LaneFlyer flyer = new GameObject("Flyer").AddComponent<LaneFlyer>();
		LaneFlyer carried = new GameObject("Carried").AddComponent<LaneFlyer>();
		carried.transform.parent = new GameObject("Carrier").transform;
		carried.transform.parent.position = new Vector3(0, 0, 1.1f);
		carried.transform.localPosition = new Vector3(0, 0, 1);
		// Two left calls end at z = 3, and a third later on stays there. On LaneFlyer left is +z,
		// while LaneFlyerZ moves left along -x.
		flyer.LeftStart();
		flyer.LeftStart();
		carried.RightStart();
		Run("frames 70");
		Assert.Equal(new Vector3(0, 0, 3), flyer.transform.position);
		flyer.LeftStart();
		carried.LeftStart();
		Run("frames 70");
		Assert.Equal(new Vector3(0, 0, 3), flyer.transform.position);
		// The carried flyer moved right and then left, so it is back at world z 2.1, its parent's
		// 1.1 plus its local 1. The value is compared to five decimals because the sum is a float.
		Assert.Equal(2.1, carried.transform.position.z, 5);
		// Three rights from the left edge at 3 pass 0 and reach the right edge at -3.
		flyer.RightStart();
		Run("frames 70");
		flyer.RightStart();
		Run("frames 70");
		flyer.RightStart();
		Run("frames 70");
		Assert.Equal(new Vector3(0, 0, -3), flyer.transform.position);
	}

	[Fact]
	public void DropSpendsTheSelectedOrganOrPlaysTheEmptySound()
	{
		StartGame();
		LaneFlyerZ flyer = Find<LaneFlyerZ>();
		// The heart starts at a count of one, so the first drop spends it, spawns a Gift clone and
		// plays the drop sound.
		Run("call GuiGameLL OnButtonHeart");
		Run("call LaneFlyerZ DownStart");
		Assert.Equal(0, Count(InventoryType.Heart));
		Assert.NotNull(Named("Gift(Clone)"));
		Assert.True(Playing(flyer.soundGiftDropped));
		// The second drop finds the count at zero: no second gift appears, and the empty sound
		// plays instead.
		Run("call LaneFlyerZ DownStart");
		Assert.Equal(0, Count(InventoryType.Heart));
		Assert.Single(UnityEngine.Object.FindObjectsOfType<GiftDropItem>());
		Assert.True(Playing(flyer.soundGiftsEmpty));
	}

	[Fact]
	public void AGiftSavesALifeOnlyOnAMatchingDropZone()
	{
		StartGame();
		GameManagerLL game = GameManagerLL.Instance;
		// Reads the sign of the object named DropZone so the matching organ can be selected before
		// the drop.
		InventoryType sign = Named("DropZone").GetComponent<DropZone>().inventoryType;
		InventoryType[] others = Enum.GetValues<InventoryType>().Where(t => t != sign).ToArray();
		game.selectedInventoryType = sign;
		Run("call LaneFlyerZ DownStart");
		Run("frames 1");
		GiftDropItem gift = Find<GiftDropItem>();
		// The selection changes after the drop and before the touch, so the life is saved by the
		// organ carried by the gift, not by the current selection.
		game.selectedInventoryType = others[0];
		Run("touch Gift(Clone) DropZone");
		Assert.Equal(1, game.LivesSaved);
		Assert.NotNull(Named("PickEffect(Clone)"));
		Assert.True(Playing(gift.soundLifeSaved));
		// Unity's overloaded == reports a destroyed object as null, while Assert.Null would see
		// the live C# reference. This checks that the gift was destroyed after saving the life.
		Assert.True(gift == null);
		// This gift carries others[0], a wrong match: no life is added, the wrong-match clip plays
		// and the gift is removed.
		Run("call LaneFlyerZ DownStart");
		Run("frames 1");
		Run("touch Gift(Clone) DropZone");
		Assert.Equal(1, game.LivesSaved);
		Assert.True(Playing(gift.soundWrongMatch));
		Assert.Null(Named("Gift(Clone)"));
		game.selectedInventoryType = others[1];
		// A gift that hits an organ box is removed as well.
		Run("call LaneFlyerZ DownStart");
		Run("hit Gift(Clone) OrganBox");
		Assert.Null(Named("Gift(Clone)"));
	}

	[Fact]
	public void PickupsAddDiamondsPointsAndOrgansOnlyForTheFlyer()
	{
		StartGame();
		GameManagerLL game = GameManagerLL.Instance;
		string flyer = Find<LaneFlyerZ>().name;
		GameObject diamond = Find<Diamond>().gameObject;
		// A diamond touched by anything other than the flyer stays active.
		Run("touch Diamond DropZone");
		Assert.True(diamond.activeSelf);
		float points = GameManager.Instance.Points;
		// The flyer's touch adds 10 points and one diamond, then deactivates the diamond rather
		// than destroying it, so a recycled tile can show it again.
		Run("touch Diamond " + flyer);
		Assert.Equal(points + 10, GameManager.Instance.Points);
		Assert.Equal(1, game.Diamonds);
		Assert.False(diamond.activeSelf);
		InventoryItem organ = Find<InventoryItem>();
		// The organ's count rises from 1 to 2 and one gift is recorded as collected. The
		// inventoryPlus effect is gone once 2.1 seconds of game time pass.
		Run("touch OrganBox " + flyer);
		Assert.Equal(2, Count(organ.inventoryType));
		Assert.Equal(1, game.GiftsCollected);
		Assert.False(organ.gameObject.activeSelf);
		Assert.NotNull(Named("inventoryPlus(Clone)"));
		RunUntil(Time.time + 2.1f);
		Assert.Null(Named("inventoryPlus(Clone)"));
	}

	[Fact]
	public void PointsAndHoursGrowWhileTheGameRunsAndAResetClearsTheHours()
	{
		StartGame();
		GameManager manager = GameManager.Instance;
		Run("frames 60");
		Assert.True(GameManagerLL.Instance.HoursFlown > 0);
		// The score uses the format "000 000" and the hours the format "0000", both read from the
		// live values.
		Assert.Equal(manager.Points.ToString("000 000"), Find<GUIManagerLL>().scoreTMP.text);
		Assert.Equal(GameManagerLL.Instance.HoursFlown.ToString("0000"), GuiGameLL.Instance.hoursTMP.text);
		// Points must not change during 30 paused frames, and one frame after unpausing they must
		// have grown.
		manager.Pause();
		float points = manager.Points;
		Run("frames 30");
		Assert.Equal(points, manager.Points);
		manager.UnPause();
		Run("frames 1");
		Assert.True(manager.Points > points);
		// Reset on the base manager must also zero the HoursFlown held by GameManagerLL.
		manager.Reset();
		Assert.Equal(0, GameManagerLL.Instance.HoursFlown);
	}

	[Fact]
	public void TilesSpawnAtDistanceWhileTheGameRunsAndShowTheirPickupsAgain()
	{
		Run("load GameZ");
		Run("frames 1");
		GameTile first = Find<GameTile>();
		// The first tile starts at x = 60. At x = 52 no second tile appears, and at x = 30 one
		// does, so the spawn trigger lies between those positions.
		Assert.Equal(new Vector3(60, 0, 0), first.transform.position);
		first.transform.position = new Vector3(52, 0, 0);
		Run("frames 5");
		Assert.Single(UnityEngine.Object.FindObjectsOfType<GameTile>());
		first.transform.position = new Vector3(30, 0, 0);
		Run("frames 1");
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<GameTile>().Length);
		// After 125 more frames the bonus-mission panel has paused the game, and moving the second
		// tile to 30 spawns nothing until HideBonusMissions resumes play.
		Run("frames 125");
		GameTile second = UnityEngine.Object.FindObjectsOfType<GameTile>()[1];
		second.transform.position = new Vector3(30, 0, 0);
		Run("frames 5");
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<GameTile>().Length);
		Run("touch Diamond " + Find<LaneFlyerZ>().name);
		// Moving the first tile far behind deactivates it, with its diamond already taken.
		Run("move " + first.name + " -40 0 0");
		Run("frames 1");
		Assert.False(first.gameObject.activeSelf);
		Run("move " + first.name + " 20 0 0");
		Assert.Equal(new Vector3(20, 0, 0), second.transform.position);
		Run("call GuiGameLL HideBonusMissions");
		Run("frames 1");
		// After resuming there are two root-level tiles, counting inactive ones. The recycled
		// first tile is active again, its diamond shows again, and exactly one sign matching its
		// rolled zone type is lit.
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<GameTile>(true).Count(t => t.transform.parent == null));
		Assert.True(first.gameObject.activeSelf);
		Assert.True(first.gameObject.GetComponentsInChildren<Diamond>(true).Single().gameObject.activeSelf);
		DropZone drop = first.gameObject.GetComponentsInChildren<DropZone>(true).Single();
		Assert.Equal(new[] { drop.inventoryType }, Signs(drop).Where(s => s.Value.activeSelf).Select(s => s.Key));
	}

	[Fact]
	public void RolledOrgansAndSignsBelongToTheShownSetAndCoverAllSix()
	{
		var organs = new HashSet<InventoryType>();
		var signs = new HashSet<InventoryType>();
		// Twenty loads of ten re-rolls each give 200 samples, and the union must reach all six
		// organs and signs. The organ set must therefore vary from one load to another.
		for (int game = 0; game < 20; game++)
		{
			Run("load GameZ");
			Run("frames 1");
			GameObject tile = Find<GameTile>().gameObject;
			for (int i = 0; i < 10; i++)
			{
				// Switching the tile off and on makes it roll its organ and its drop-zone sign
				// again.
				tile.SetActive(false);
				tile.SetActive(true);
				InventoryType organ = tile.GetComponentsInChildren<InventoryItem>(true).Single().inventoryType;
				DropZone zone = tile.GetComponentsInChildren<DropZone>(true).Single();
				Assert.Contains(organ, CurrentSet());
				Assert.Contains(zone.inventoryType, CurrentSet());
				Assert.Equal(new[] { zone.inventoryType }, Signs(zone).Where(s => s.Value.activeSelf).Select(s => s.Key));
				organs.Add(organ);
				signs.Add(zone.inventoryType);
			}
		}
		Assert.Equal(6, organs.Count);
		Assert.Equal(6, signs.Count);
	}

	[Fact]
	public void CityAndFarmSpawnersTakeTurns()
	{
		Run("load GameZ");
		Run("frames 1");
		ScenarioManagerLL scenario = Find<ScenarioManagerLL>();
		// Whichever spawner is active right after loading counts as first, and the other must be
		// idle.
		DistanceSpawner first = scenario.citySpawner.Spawning ? scenario.citySpawner : scenario.farmSpawner;
		DistanceSpawner second = first == scenario.citySpawner ? scenario.farmSpawner : scenario.citySpawner;
		Assert.False(second.Spawning);
		Run("frames 125");
		Run("call GuiGameLL HideBonusMissions");
		// Checkpoints in game time: at 20.1 both are idle, by 23.1 the second is spawning, at 45.1
		// it has stopped, and by 48.1 the first is back.
		RunUntil(20.1f);
		Assert.False(first.Spawning);
		Assert.False(second.Spawning);
		RunUntil(23.1f);
		Assert.True(second.Spawning);
		RunUntil(45.1f);
		Assert.False(second.Spawning);
		RunUntil(48.1f);
		Assert.True(first.Spawning);
	}

	[Fact]
	public void ACrashEndsTheRunOnTheGameOverScreen()
	{
		// The stored total of 45 diamonds becomes 60 after the crash, a gain of 15, with every
		// mission target set to zero.
		PlayerPrefs.SetInt(SaveManager.keyTotalDiamonds, 45);
		StartGame();
		MissionsManager missions = MissionsManager.Instance;
		// Zero targets make every mission count as met, whatever the short run achieved.
		missions.CollectGiftsNum = missions.CollectDiamondsNum = missions.HoursFlownNum = missions.SaveLivesNum = 0;
		LaneFlyerZ flyer = Find<LaneFlyerZ>();
		// Hitting a DropZone destroys the flyer, spawns an explosion and opens the game-over
		// screen within one frame.
		Run("hit " + flyer.name + " DropZone");
		Run("frames 1");
		Assert.True(flyer == null);
		Assert.NotNull(Named("Explosion(Clone)"));
		GuiGameLL gui = GuiGameLL.Instance;
		float points = GameManager.Instance.Points;
		Assert.True(Find<GUIManagerLL>().GameOverScreen.activeSelf);
		Assert.All(new[] { gui.bonusMission1CompleteFrame, gui.bonusMission2CompleteFrame, gui.bonusMission3CompleteFrame, gui.successDiamonds3 }, g => Assert.True(g.activeSelf));
		Assert.Equal(points.ToString("000 000"), gui.gameOverScoreTMP.text);
		// No gift was delivered, so the lives text reads 0.
		Assert.Equal("0", gui.gameOverLivesTMP.text);
		Assert.Equal(GameManagerLL.Instance.HoursFlown.ToString("0000"), gui.gameOverHoursTMP.text);
		Assert.Equal(60, PlayerPrefs.GetInt(SaveManager.keyTotalDiamonds));
		// With no stored high score, this run's points become the high score. They are also
		// reported to the leaderboard as a whole number, which the ShowLeaderboardUI output shows.
		Assert.Equal(points, PlayerPrefs.GetFloat(SaveManager.keyHighScore));
		Assert.Contains("Leaderboard High Scores: " + Convert.ToInt64(points), Output(GameServices.ShowLeaderboardUI));
		Assert.True(gui.iconUnlock.activeSelf);
	}

	[Fact]
	public void UnmetMissionsALowScoreAndKnownUnlocksLeaveTheSavesAndTheHint()
	{
		PlayerPrefs.SetInt(SaveManager.keyTotalDiamonds, 60);
		PlayerPrefs.SetFloat(SaveManager.keyHighScore, 99999);
		StartGame();
		MissionsManager missions = MissionsManager.Instance;
		// Targets of 1000 cannot be met in a run that crashes at once. The diamond total stays at
		// 60, the stored 99999 is not replaced and the unlock hint stays hidden.
		missions.CollectGiftsNum = missions.CollectDiamondsNum = missions.HoursFlownNum = missions.SaveLivesNum = 1000;
		Run("hit " + Find<LaneFlyerZ>().name + " DropZone");
		Run("frames 1");
		GuiGameLL gui = GuiGameLL.Instance;
		Assert.All(new[] { gui.bonusMission1CompleteFrame, gui.bonusMission2CompleteFrame, gui.bonusMission3CompleteFrame }, g => Assert.False(g.activeSelf));
		Assert.Equal(60, PlayerPrefs.GetInt(SaveManager.keyTotalDiamonds));
		Assert.Equal(99999f, PlayerPrefs.GetFloat(SaveManager.keyHighScore));
		Assert.False(gui.iconUnlock.activeSelf);
	}

	[Fact]
	public void FirstPlayTutorialWaitsForEachStepsOwnAction()
	{
		// Playing from Home with no first-time flag set starts a first play: the player gets 10
		// lungs and the flag is cleared at once.
		Run("load Home");
		Run("frames 1");
		Run("call HomeScreen OnButtonPlay");
		Run("frames 1");
		GuiGameLL gui = GuiGameLL.Instance;
		Assert.Equal(10, Count(InventoryType.Lungs));
		Assert.Equal(0, PlayerPrefs.GetInt(SaveManager.keyFirstTimePlaying, 1));
		Run("frames 125");
		// Step 1 freezes time, a drop does nothing, and only a left swipe resumes play.
		Assert.Equal(1, gui.tutorialInteractiveStep);
		Assert.Equal(0f, Time.timeScale);
		Run("call LaneFlyerZ DownStart");
		Assert.Null(Named("Gift(Clone)"));
		Run("call LaneFlyerZ LeftStart");
		Assert.Equal(1f, Time.timeScale);
		Run("frames 125");
		// Step 2 waits for a drop: a right swipe leaves time frozen, and a drop spawns a gift.
		Assert.Equal(2, gui.tutorialInteractiveStep);
		Run("call LaneFlyerZ RightStart");
		Assert.Equal(0f, Time.timeScale);
		Run("call LaneFlyerZ DownStart");
		Assert.NotNull(Named("Gift(Clone)"));
		Run("frames 125");
		Assert.Equal(3, gui.tutorialInteractiveStep);
		// In step 3 a drop is ignored (there is still one gift), and the main action moves on to
		// step 4, which freezes time until a drop ends the tutorial.
		Run("call LaneFlyerZ DownStart");
		Assert.Single(UnityEngine.Object.FindObjectsOfType<GiftDropItem>());
		Run("call LaneFlyerZ MainActionStart");
		Assert.Equal(4, gui.tutorialInteractiveStep);
		Assert.Equal(0f, Time.timeScale);
		Run("call LaneFlyerZ DownStart");
		Assert.False(gui.tutorialIsActive);
		Assert.Equal(1f, Time.timeScale);
		// A second play from Home skips the tutorial and leaves the normal starting count of one
		// lung.
		Run("load Home");
		Run("frames 1");
		Run("call HomeScreen OnButtonPlay");
		Run("frames 1");
		Assert.False(GuiGameLL.Instance.tutorialIsActive);
		Assert.Equal(1, Count(InventoryType.Lungs));
	}

	[Fact]
	public void PagedTutorialWrapsAndItsPlayButtonResumes()
	{
		StartGame();
		GuiGameLL gui = GuiGameLL.Instance;
		// Opening the paged tutorial pauses the game on page 1, and the play button stays hidden
		// until the last page.
		gui.ShowTutorial();
		Assert.True(gui.tutorialPanel.gameObject.activeSelf);
		Assert.False(gui.tutorialPlayButton.activeSelf);
		Assert.Equal(GameManager.GameStatus.Paused, GameManager.Instance.Status);
		gui.OnTutorialButtonRight();
		Assert.Equal("2/3", gui.tutorialNumberTMP.text);
		Assert.False(gui.tutorialPlayButton.activeSelf);
		gui.OnTutorialButtonRight();
		Assert.Equal("3/3", gui.tutorialNumberTMP.text);
		Assert.True(gui.tutorialPlayButton.activeSelf);
		// Paging wraps both ways: right from 3/3 goes to 1/3, and left from 1/3 goes back to 3/3.
		gui.OnTutorialButtonRight();
		Assert.Equal("1/3", gui.tutorialNumberTMP.text);
		gui.OnTutorialButtonLeft();
		Assert.Equal("3/3", gui.tutorialNumberTMP.text);
		// Hiding the tutorial closes the panel and resumes play at normal time scale.
		gui.HideTutorial();
		Assert.False(gui.tutorialPanel.gameObject.activeSelf);
		Assert.Equal(GameManager.GameStatus.GameInProgress, GameManager.Instance.Status);
		Assert.Equal(1f, Time.timeScale);
	}
}
