// Part of a small replacement for Unity's LegacySystem.IO file shim, written from the project's
// callers: paths written for Windows ('\' between folders) are read with '/'.
namespace LegacySystem.IO
{
	internal static class Paths
	{
		public static string Normalize(string path)
		{
			if (path == null || System.IO.Path.DirectorySeparatorChar == '\\')
				return path;
			return path.Replace('\\', '/');
		}
	}
}
