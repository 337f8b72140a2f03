using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EasyMobile;
using MoreMountains.InfiniteRunnerEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from nothing: no objects, time at zero, empty preferences in the tests' own
/// file, DataManager's defaults, and game services signed out with no scores. Scenes are built by
/// the start program's builder and driven through its commands.
/// </summary>
public abstract class GameTest
{
	static GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
		SceneManager.sceneLoaded += scene => Scenes.Build(scene.name);
	}

	protected GameTest()
	{
		EngineLoop.Reset();
		PlayerPrefs.DeleteAll();
		DataManager.selectedCharacter = new Character();
		DataManager.isFirstTimePlaying = false;
		DataManager.isAudioMuted = false;
		DataManager.totalDiamonds = 0;
		DataManager.highScore = 0;
		SignOut();
		SafeArea(new Rect(0, 0, 1080, 1920));
		((Dictionary<string, long>)typeof(GameServices).GetField("_bestScores", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
	}

	protected static void SignOut()
	{
		typeof(GameServices).GetField("_signedIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}

	/// <summary>
	/// The screen's safe area, as a phone with a notch and a home indicator gives it.
	/// </summary>
	protected static void SafeArea(Rect area)
	{
		typeof(Screen).GetField("_safeArea", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, area);
	}

	protected static string Run(string command)
	{
		return Program.Run(command);
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static GameObject Named(string name)
	{
		return GameObject.Find(name);
	}

	protected static void RunUntil(float time)
	{
		while (Time.time < time)
		{
			EngineLoop.RunFrame();
		}
	}

	/// <summary>
	/// What the action prints.
	/// </summary>
	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// Home, Play with the Helicopter on a later play, and the bonus missions closed.
	/// </summary>
	protected static void StartGame()
	{
		PlayerPrefs.SetInt(SaveManager.keyFirstTimePlaying, 0);
		Run("load Home");
		Run("frames 1");
		Run("call HomeScreen OnButtonPlay");
		Run("frames 125");
		Run("call GuiGameLL HideBonusMissions");
	}

	protected static int Count(InventoryType type)
	{
		GameManagerLL game = GameManagerLL.Instance;
		int[] counts = { game.InventoryLungs, game.InventoryHeart, game.InventoryKidneys, game.InventoryIntestines, game.InventoryLiver, game.InventoryPancreas };
		return counts[(int)type];
	}
}
