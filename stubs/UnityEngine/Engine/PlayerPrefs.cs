// Part of a plain stand-in for the Unity engine: small saved settings, kept in the file
// "PlayerPrefs.json" in Application.persistentDataPath and written on every change and on Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.json";

		private static Dictionary<string, string> s_values;
		private static string s_loadedFrom;

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value ?? "";
			Save();
		}

		public static void DeleteKey(string key)
		{
			if (Values().Remove(key))
				Save();
		}

		// Writes the file whole (through a temporary file, so a crash leaves the old or the new one).
		public static void Save()
		{
			string path = FilePath();
			string temporary = path + ".tmp";
			File.WriteAllText(temporary, JsonSerializer.Serialize(Values()));
			File.Move(temporary, path, true);
		}

		private static string FilePath()
		{
			return Path.Combine(Application.persistentDataPath, FileName);
		}

		// The values of the file in the current persistentDataPath (read again when that path changes).
		private static Dictionary<string, string> Values()
		{
			string path = FilePath();
			if (s_values == null || s_loadedFrom != path)
			{
				s_values = new Dictionary<string, string>();
				s_loadedFrom = path;
				if (File.Exists(path))
				{
					try
					{
						Dictionary<string, string> read = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
						if (read != null)
							s_values = read;
					}
					catch (JsonException e)
					{
						Debug.LogWarning("PlayerPrefs: " + path + " is not readable, starting empty: " + e.Message);
					}
				}
			}
			return s_values;
		}
	}
}
