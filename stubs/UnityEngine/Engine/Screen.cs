// Part of a plain stand-in for the Unity engine: the size of the player's window in pixels. The
// stand-in draws nothing; its window has the size of the phone screen the game was made for.
namespace UnityEngine
{
	public static class Screen
	{
		private const int WindowWidth = 1280;
		private const int WindowHeight = 720;

		public static int width
		{
			get { return WindowWidth; }
		}

		public static int height
		{
			get { return WindowHeight; }
		}
	}
}
