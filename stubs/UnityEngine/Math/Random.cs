// Part of a plain stand-in for the Unity engine: the engine's random number source.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random s_random = new System.Random();

		// A float in [min, max], both ends included.
		public static float Range(float min, float max)
		{
			return min + (float)s_random.NextDouble() * (max - min);
		}

		// An int in [min, max): max is left out; min is returned when max <= min.
		public static int Range(int min, int max)
		{
			if (max <= min)
				return min;
			return s_random.Next(min, max);
		}
	}
}
