// Part of a plain stand-in for the Unity engine: assets loaded by path from the client's resource folder
// (003_contentsBase/Resources). "<path>.prefab.json" is a prefab (a GameObject kept outside the scene;
// Instantiate copies it), .txt/.xml/.bytes/.json a TextAsset, .png/.jpg/.gif a Texture2D and .wav/.ogg
// an AudioClip. Each asset is loaded once and kept; a missing one is null.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly string[] PrefabExtensions = { ".prefab.json" };
		private static readonly string[] TextExtensions = { ".txt", ".xml", ".bytes", ".json" };
		private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif" };
		private static readonly string[] SoundExtensions = { ".wav", ".ogg" };

		private static string s_root;
		private static bool s_rootSearched;
		private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>(StringComparer.Ordinal);

		// The resource folder: set by the host, or else the first "003_contentsBase/Resources" found
		// going up from the program's folder or from the current folder (null when there is none).
		public static string root
		{
			get
			{
				if (s_root == null && !s_rootSearched)
				{
					s_rootSearched = true;
					s_root = FindRoot(AppContext.BaseDirectory) ?? FindRoot(Directory.GetCurrentDirectory());
				}
				return s_root;
			}
			set
			{
				s_root = value == null ? null : Path.GetFullPath(value);
				s_rootSearched = value == null;
				s_loaded.Clear();
			}
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		// The asset at path that is a systemTypeInstance; for a component type, that component of the
		// prefab at path.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null || systemTypeInstance == null || root == null)
				return null;
			string assetPath = path.Replace('\\', '/').Trim().Trim('/');
			Type type = systemTypeInstance;
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = LoadKind(assetPath, PrefabExtensions) as GameObject;
				return (object)prefab == null ? null : prefab.GetComponent(type);
			}
			Object asset = null;
			if (type.IsAssignableFrom(typeof(GameObject)))
				asset = LoadKind(assetPath, PrefabExtensions);
			if ((object)asset == null && type.IsAssignableFrom(typeof(TextAsset)))
				asset = LoadKind(assetPath, TextExtensions);
			if ((object)asset == null && type.IsAssignableFrom(typeof(Texture2D)))
				asset = LoadKind(assetPath, ImageExtensions);
			if ((object)asset == null && type.IsAssignableFrom(typeof(AudioClip)))
				asset = LoadKind(assetPath, SoundExtensions);
			return asset;
		}

		// Every object of that type: in the scene (active or not) and among the loaded assets. The array's
		// element type is the type asked for.
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Lifecycle.AllGameObjects())
			{
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.m_components)
				{
					if (type.IsInstanceOfType(c) && !c.m_destroyed)
						found.Add(c);
				}
			}
			foreach (Object asset in s_loaded.Values)
			{
				if (!(asset is GameObject) && type.IsInstanceOfType(asset))
					found.Add(asset);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		// Lets go of a loaded asset: the next Load of its path reads the file again.
		public static void UnloadAsset(Object assetToUnload)
		{
			Forget(assetToUnload);
		}

		// Lets go of the loaded text, image and sound assets (prefabs stay, as code may hold them).
		public static AsyncOperation UnloadUnusedAssets()
		{
			List<string> keys = new List<string>();
			foreach (KeyValuePair<string, Object> pair in s_loaded)
			{
				if (!(pair.Value is GameObject))
					keys.Add(pair.Key);
			}
			foreach (string key in keys)
				s_loaded.Remove(key);
			return new AsyncOperation(PlayerLoop.frameCount + 1);
		}

		internal static void Forget(Object asset)
		{
			string key = null;
			foreach (KeyValuePair<string, Object> pair in s_loaded)
			{
				if (ReferenceEquals(pair.Value, asset))
					key = pair.Key;
			}
			if (key != null)
				s_loaded.Remove(key);
		}

		internal static bool IsLoadedAsset(Object obj)
		{
			foreach (Object asset in s_loaded.Values)
			{
				if (ReferenceEquals(asset, obj))
					return true;
			}
			return false;
		}

		internal static IEnumerable<GameObject> LoadedPrefabs()
		{
			List<GameObject> prefabs = new List<GameObject>();
			foreach (Object asset in s_loaded.Values)
			{
				GameObject go = asset as GameObject;
				if ((object)go != null && !go.m_destroyed)
					prefabs.Add(go);
			}
			return prefabs;
		}

		private static Object LoadKind(string assetPath, string[] extensions)
		{
			foreach (string extension in extensions)
			{
				string file = FindFile(assetPath + extension);
				if (file == null)
					continue;
				Object cached;
				if (s_loaded.TryGetValue(file, out cached))
					return cached;
				Object asset = ReadAsset(file, assetPath, extension);
				if ((object)asset != null)
					s_loaded[file] = asset;
				return asset;
			}
			return null;
		}

		private static Object ReadAsset(string file, string assetPath, string extension)
		{
			string name = Path.GetFileName(assetPath);
			if (extension == ".prefab.json")
				return PrefabReader.Read(file);
			byte[] bytes = File.ReadAllBytes(file);
			if (Array.IndexOf(TextExtensions, extension) >= 0)
				return new TextAsset(name, bytes);
			if (Array.IndexOf(ImageExtensions, extension) >= 0)
				return Texture2D.FromImageBytes(name, bytes);
			return SoundLength.Read(name, bytes);
		}

		// The file at a path below the root, with the path's letter case or, failing that, any.
		private static string FindFile(string relativePath)
		{
			string exact = Path.Combine(root, relativePath);
			if (File.Exists(exact))
				return exact;
			string current = root;
			string[] parts = relativePath.Split('/');
			for (int i = 0; i < parts.Length; i++)
			{
				bool last = i == parts.Length - 1;
				string match = null;
				IEnumerable<string> entries = last ? Directory.EnumerateFiles(current) : Directory.EnumerateDirectories(current);
				foreach (string entry in entries)
				{
					if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
					{
						match = entry;
						break;
					}
				}
				if (match == null)
					return null;
				current = match;
			}
			return current;
		}

		private static string FindRoot(string start)
		{
			if (string.IsNullOrEmpty(start))
				return null;
			for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
			{
				string candidate = Path.Combine(dir.FullName, "003_contentsBase", "Resources");
				if (Directory.Exists(candidate))
					return candidate;
			}
			return null;
		}
	}
}
