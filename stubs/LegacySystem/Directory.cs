// A small replacement for Unity's LegacySystem.IO file shim, written from the project's callers:
// folder checks, creation and listing over System.IO. Paths may use '\' as on Windows.
namespace LegacySystem.IO
{
	public static class Directory
	{
		public static bool Exists(string path)
		{
			return System.IO.Directory.Exists(Paths.Normalize(path));
		}

		public static void CreateDirectory(string path)
		{
			System.IO.Directory.CreateDirectory(Paths.Normalize(path));
		}

		// The full paths of the files in the folder.
		public static string[] GetFiles(string path)
		{
			return System.IO.Directory.GetFiles(Paths.Normalize(path));
		}
	}
}
