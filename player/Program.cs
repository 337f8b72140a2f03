/*
 * Runs the game from the console. A scene-load hook has Scenes.Build create each scene's objects,
 * the Splash scene loads first, and then each input line goes to Run, whose reply is printed. Run
 * advances frames, calls scripts' methods by reflection, sends contact messages to both objects of
 * a pair, moves objects, loads scenes and lists the hierarchy through Show. A failing command
 * prints an error and the loop goes on until input ends.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine player's part: loads the first scene, then takes typed commands that run frames
/// and stand in for the touches and the physics. The end of input quits.
/// </summary>
public static class Program
{
	private const string Usage = "commands: frames N | call TYPE METHOD | touch A B | hit A B | move NAME X Y Z | load SCENE | show [NAME]";

	public static void Main()
	{
		// Subscribed before the first LoadScene, so Splash is built too.
		SceneManager.sceneLoaded += scene => Scenes.Build(scene.name);
		SceneManager.LoadScene("Splash");
		Console.WriteLine("Splash loaded; " + Usage);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Console.WriteLine(Run(line));
			}
			catch (Exception e)
			{
				// GetBaseException unwraps the TargetInvocationException that reflection's Invoke
				// adds, so the script's own message shows.
				Console.WriteLine("error: " + e.GetBaseException().Message);
			}
		}
	}

	/// <summary>
	/// Carries out one command and tells what it did.
	/// </summary>
	public static string Run(string command)
	{
		// A blank or all-space line gives no words, so FirstOrDefault is null and the reply is
		// empty.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				return "";
			case "frames":
				// A missing or non-numeric count throws and is reported by Main; a count of zero
				// or less runs no frames.
				int count = int.Parse(words[1]);
				for (int i = 0; i < count; i++)
				{
					EngineLoop.RunFrame();
				}
				return "ran " + count + " frames; time " + Time.time.ToString("0.00") + " s";
			case "call":
				// Matches the bare class name, without its namespace. First throws when no script
				// of that type is found.
				MonoBehaviour script = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().First(s => s.GetType().Name == words[1]);
				// Only a public method with no parameters is found; GetMethod returns null
				// otherwise, and the call then throws.
				script.GetType().GetMethod(words[2], Type.EmptyTypes).Invoke(script, null);
				return "called " + words[1] + "." + words[2];
			case "touch":
				GameObject first = Find(words[1]), second = Find(words[2]);
				// Each side receives the other's collider, which is null where it has none.
				first.SendMessage("OnTriggerEnter", second.GetComponent<Collider>());
				second.SendMessage("OnTriggerEnter", first.GetComponent<Collider>());
				return "trigger contact between " + words[1] + " and " + words[2];
			case "hit":
				GameObject one = Find(words[1]), other = Find(words[2]);
				one.SendMessage("OnCollisionEnter", new Collision(other));
				other.SendMessage("OnCollisionEnter", new Collision(one));
				return "collision between " + words[1] + " and " + words[2];
			case "move":
				// The invariant culture makes "1.5" parse the same under any locale. Fewer than
				// three numbers throws.
				float[] xyz = words.Skip(2).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
				Find(words[1]).transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
				return words[1] + " moved to " + Find(words[1]).transform.position;
			case "load":
				SceneManager.LoadScene(words[1]);
				return words[1] + " loaded";
			case "show":
				// Without a name the prefix is empty, and every name starts with it, so the whole
				// hierarchy is listed.
				return Show(words.Length > 1 ? words[1] : "");
			default:
				return Usage;
		}
	}

	static GameObject Find(string name)
	{
		// GameObject.Find sees only active objects, so an object that is switched off gives this
		// error.
		return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
	}

	/// <summary>
	/// The active scene, then each object whose name begins with the prefix, indented under its parent,
	/// with its text, colour, group alpha and sound where it has them.
	/// </summary>
	static string Show(string prefix)
	{
		string text = "scene " + SceneManager.GetActiveScene().name;
		// Parentless transforms, inactive ones included; hidden objects such as the tween runner's
		// host are left out by their hideFlags.
		var roots = UnityEngine.Object.FindObjectsOfType<Transform>(true).Where(t => t.parent == null && t.gameObject.hideFlags == HideFlags.None);
		foreach (Transform t in roots.SelectMany(r => r.gameObject.GetComponentsInChildren<Transform>(true)).Where(t => t.name.StartsWith(prefix)))
		{
			int depth = 0;
			// Counts ancestors; a grandchild of a root gets depth 2 and is indented four spaces.
			for (Transform p = t.parent; p != null; p = p.parent)
			{
				depth++;
			}
			TextMeshProUGUI label = t.GetComponent<TextMeshProUGUI>();
			// An Image's colour wins over the label's.
			Color? colour = t.GetComponent<Image>()?.color ?? label?.color;
			CanvasGroup group = t.GetComponent<CanvasGroup>();
			AudioSource audio = t.GetComponent<AudioSource>();
			text += "\n" + new string(' ', depth * 2) + t.name + (t.gameObject.activeSelf ? " on" : " off")
				+ (t.gameObject.activeInHierarchy ? "" : " (hidden)") + " at " + t.position + " rotation " + t.rotation.eulerAngles
				+ (label == null ? "" : " \"" + label.text + "\"")
				+ (colour == null ? "" : string.Format(CultureInfo.InvariantCulture, " colour ({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", colour.Value.r, colour.Value.g, colour.Value.b, colour.Value.a))
				+ (group == null ? "" : " alpha " + group.alpha.ToString("0.##", CultureInfo.InvariantCulture))
				+ (audio == null ? "" : " sound " + (audio.clip == null ? "none" : audio.clip.name) + (audio.isPlaying ? " playing" : " stopped"));
		}
		return text;
	}
}
