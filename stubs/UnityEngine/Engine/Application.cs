// Part of a plain stand-in for the Unity engine: the running player. It runs as the desktop player of
// this machine (never the editor) unless the host sets the platform the player was built for (the
// Android player); its data folders are real folders on this machine.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public static class Application
	{
		private static string s_persistentDataPath;
		private static string s_streamingAssetsPath;
		private static string s_loadedLevelName = "";
		private static RuntimePlatform? s_platform;

		// Where the game keeps its own files: by default "fchm" in the user's local application data
		// folder. The folder is made when first asked for.
		public static string persistentDataPath
		{
			get
			{
				if (s_persistentDataPath == null)
					s_persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "fchm");
				Directory.CreateDirectory(s_persistentDataPath);
				return s_persistentDataPath;
			}
			set { s_persistentDataPath = value; }
		}

		// The files shipped beside the game: by default the "StreamingAssets" folder of the client's
		// resource folder.
		public static string streamingAssetsPath
		{
			get
			{
				if (s_streamingAssetsPath != null)
					return s_streamingAssetsPath;
				string resources = Resources.root;
				return resources == null ? Path.GetFullPath("StreamingAssets") : Path.Combine(resources, "StreamingAssets");
			}
			set { s_streamingAssetsPath = value; }
		}

		public static RuntimePlatform platform
		{
			get
			{
				if (s_platform.HasValue)
					return s_platform.Value;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
					return RuntimePlatform.WindowsPlayer;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
					return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
			set { s_platform = value; }
		}

		public static bool isEditor
		{
			get { return false; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		// The name of the level last loaded. Levels hold no scene data here: loading one only records it.
		public static string loadedLevelName
		{
			get { return s_loadedLevelName; }
		}

		// Loads a level; the operation is done on the next frame.
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			s_loadedLevelName = levelName ?? "";
			return new AsyncOperation(PlayerLoop.frameCount + 1);
		}

		// The stand-in opens no browser: it logs the address.
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}

		// Asks the host to stop running frames.
		public static void Quit()
		{
			PlayerLoop.QuitRequested = true;
		}
	}
}
