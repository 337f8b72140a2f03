// Stand-in for the game engine: saved preferences, kept in a text file that outlives the process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Ints and floats by key. Save writes them to the file that PLAYERPREFS_PATH names (by default
	/// one in the user's data folder); they are written at quit as well.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> _values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (_values == null)
				{
					_values = File.Exists(FilePath)
						? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
						: new Dictionary<string, string>();
					AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
				}
				return _values;
			}
		}

		static string FilePath
		{
			get
			{
				return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "engine-stand-in", "PlayerPrefs.txt");
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue("int " + key, out string value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values["int " + key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.TryGetValue("float " + key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Values["float " + key] = value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
