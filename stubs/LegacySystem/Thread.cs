// Part of a small replacement for Unity's LegacySystem shims, written from the project's callers:
// LegacySystem.Threading.Thread over System.Threading.
namespace LegacySystem.Threading
{
	public static class Thread
	{
		public static void Sleep(int millisecondsTimeout)
		{
			System.Threading.Thread.Sleep(millisecondsTimeout);
		}
	}
}
