// A small replacement for Unity's LegacySystem.IO file shim, written from the project's callers:
// whole-file reads and writes and file streams over System.IO. Paths may use '\' as on Windows.
using System;
using System.IO;

namespace LegacySystem.IO
{
	public static class File
	{
		public static bool Exists(string path)
		{
			return System.IO.File.Exists(Paths.Normalize(path));
		}

		// Opens an existing file for reading.
		public static Stream Open(string path)
		{
			return new FileStream(Paths.Normalize(path), FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		// Creates (or empties) a file for writing.
		public static Stream Create(string path)
		{
			return System.IO.File.Create(Paths.Normalize(path));
		}

		public static void Delete(string path)
		{
			System.IO.File.Delete(Paths.Normalize(path));
		}

		public static DateTime GetCreationTime(string path)
		{
			return System.IO.File.GetCreationTime(Paths.Normalize(path));
		}

		public static byte[] ReadAllBytes(string path)
		{
			return System.IO.File.ReadAllBytes(Paths.Normalize(path));
		}

		public static void WriteAllBytes(string path, byte[] bytes)
		{
			System.IO.File.WriteAllBytes(Paths.Normalize(path), bytes);
		}

		public static void WriteAllText(string path, string contents)
		{
			System.IO.File.WriteAllText(Paths.Normalize(path), contents);
		}
	}
}
