using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Builds each scene from the project's own components when it loads, as its scene file would
/// (scene files are not written). Fields a scene leaves unset get blank placeholders.
/// </summary>
public static class Scenes
{
	/// placeholders that their scene shows only later
	private static readonly string[] Hidden = { "GameOverScreen", "DonateScreen", "MenuExpanded", "iconUnlock", "tutorialTile", "tutorialPanel", "tutorialPanelInteractive",
		"bonusMission1CompleteFrame", "bonusMission2CompleteFrame", "bonusMission3CompleteFrame", "successDiamonds1", "successDiamonds2", "successDiamonds3" };
	private static readonly List<GameObject> _roots = new List<GameObject>();
	private static GameObject _prefabs;

	public static void Build(string sceneName)
	{
		_roots.Clear();
		switch (sceneName)
		{
			case "Splash":
				BuildSplash();
				break;
			case "Home":
				BuildHome();
				break;
			case "GameZ":
				BuildGame();
				break;
		}
		foreach (MonoBehaviour script in _roots.SelectMany(r => r.GetComponentsInChildren<MonoBehaviour>(true)).ToList())
		{
			FillPlaceholders(script);
		}
		foreach (GameObject root in _roots.Where(r => r.name != "Prefabs"))
		{
			root.SetActive(true);
		}
	}

	static void BuildSplash()
	{
		GameObject splash = Root("Splash");
		VideoPlayer video = splash.AddComponent<VideoPlayer>();
		video.clip = new VideoClip { name = "Intro", length = 3 };
		splash.AddComponent<SplashScreen>().videoPlayer = video;
	}

	static void BuildHome()
	{
		Root("Services").AddComponent<ServicesManager>();
		Hangar hangar = Root("Hangar").AddComponent<Hangar>();
		hangar.characters = Aircraft(hangar.gameObject, "Hangar");
		HomeScreen home = Root("HomeScreen").AddComponent<HomeScreen>();
		home.characters = Aircraft(home.gameObject, "Home");
		home.bgMusic = Root("Music").AddComponent<AudioSource>();
		home.bgMusic.loop = true;
	}

	/// <summary>
	/// The managers first (the GUI before GameManagerLL, whose Start reads the tutorial flag), then
	/// the level, its spawners and their prefabs.
	/// </summary>
	static void BuildGame()
	{
		Root("GameManager").AddComponent<GameManagerOverride>();
		GuiGameLL gui = Root("GuiGame").AddComponent<GuiGameLL>();
		Root("GameManagerLL").AddComponent<GameManagerLL>();
		Root("GUIManager").AddComponent<GUIManagerLL>();
		Root("Missions").AddComponent<MissionsManager>();
		gui.characterPortraits = Root("CharacterPortraits");
		CharacterPortraits portraits = gui.characterPortraits.AddComponent<CharacterPortraits>();
		portraits.characters = Aircraft(gui.characterPortraits, "Portrait").Select(a => a.GetComponent<Character>()).ToList();
		Root("SoundManager").AddComponent<SoundManager>();

		_prefabs = Root("Prefabs");
		GameObject gift = Solid(_prefabs, "Gift");
		gift.AddComponent<GiftDropItem>();
		LevelManagerLL level = Root("LevelManager").AddComponent<LevelManagerLL>();
		level.PlayableCharacters = Aircraft(_prefabs, "").Select(a => Flyer(a, gift)).ToList();

		ScenarioManagerLL scenario = Root("Scenario").AddComponent<ScenarioManagerLL>();
		scenario.citySpawner = Spawner("CitySpawner", Tile("CityTile"));
		scenario.farmSpawner = Spawner("FarmSpawner", Tile("FarmTile"));
	}

	/// <summary>
	/// One child a CharacterType, each with a Character of that type and its display name.
	/// </summary>
	static List<GameObject> Aircraft(GameObject parent, string prefix)
	{
		var aircraft = new List<GameObject>();
		foreach (CharacterType type in Enum.GetValues(typeof(CharacterType)))
		{
			GameObject child = Child(parent, prefix + type);
			Character character = child.AddComponent<Character>();
			character.characterType = type;
			character.name = Regex.Replace(type.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
			aircraft.Add(child);
		}
		return aircraft;
	}

	static PlayableCharacter Flyer(GameObject aircraft, GameObject gift)
	{
		LaneFlyerZ flyer = aircraft.AddComponent<LaneFlyerZ>();
		aircraft.AddComponent<BoxCollider>();
		flyer.giftToDrop = gift;
		if (aircraft.GetComponent<Character>().characterType == CharacterType.Helicopter)
		{
			Child(aircraft, "Rotor").AddComponent<HeliBlades>();
		}
		return flyer;
	}

	static GameObject Tile(string name)
	{
		GameObject tile = Solid(_prefabs, name);
		tile.AddComponent<GameTile>();
		tile.AddComponent<OutOfBoundsRecycle>();
		Solid(tile, "Diamond").AddComponent<Diamond>();
		Solid(tile, "OrganBox").AddComponent<InventoryItem>();
		Solid(tile, "DropZone").AddComponent<DropZone>();
		return tile;
	}

	/// <summary>
	/// A spawner ahead of the flyer, on the x axis along which its tiles scroll away.
	/// </summary>
	static DistanceSpawner Spawner(string name, GameObject tile)
	{
		GameObject spawner = Root(name);
		spawner.transform.position = new Vector3(60, 0, 0);
		DistanceSpawnerLL distanceSpawner = spawner.AddComponent<DistanceSpawnerLL>();
		distanceSpawner.Prefabs = new List<GameObject> { tile };
		return distanceSpawner;
	}

	static GameObject Root(string name)
	{
		var root = new GameObject(name);
		root.SetActive(false);
		_roots.Add(root);
		return root;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// A child that contacts can reach.
	/// </summary>
	static GameObject Solid(GameObject parent, string name)
	{
		GameObject child = Child(parent, name);
		child.AddComponent<BoxCollider>();
		return child;
	}

	/// <summary>
	/// Every public GameObject, component or asset field left unset gets a blank one named after the
	/// field, a child of the script's object where it is a scene object.
	/// </summary>
	static void FillPlaceholders(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (!typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) || (UnityEngine.Object)field.GetValue(script) != null)
			{
				continue;
			}
			UnityEngine.Object placeholder;
			if (field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType))
			{
				GameObject blank = Child(script.gameObject, field.Name);
				blank.SetActive(!Hidden.Contains(field.Name));
				placeholder = field.FieldType == typeof(GameObject) ? blank : blank.AddComponent(field.FieldType);
			}
			else
			{
				placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
			}
			field.SetValue(script, placeholder);
		}
	}
}
