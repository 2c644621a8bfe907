// Part of a plain stand-in for the Unity engine: the game clock, advanced by PlayerLoop.RunFrame.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		private static readonly Stopwatch s_sinceStartup = Stopwatch.StartNew();
		private static float s_time;
		private static float s_deltaTime;
		private static float s_timeScale = 1f;

		// Game time at the start of this frame, in seconds (scaled by timeScale).
		public static float time
		{
			get { return s_time; }
		}

		// Game time the last frame took, in seconds (scaled by timeScale).
		public static float deltaTime
		{
			get { return s_deltaTime; }
		}

		// Real seconds since the start, not scaled and not tied to frames.
		public static float realtimeSinceStartup
		{
			get { return (float)s_sinceStartup.Elapsed.TotalSeconds; }
		}

		public static float timeScale
		{
			get { return s_timeScale; }
			set { s_timeScale = value < 0f ? 0f : value; }
		}

		internal static void Advance(float realDelta)
		{
			s_deltaTime = realDelta * s_timeScale;
			s_time += s_deltaTime;
		}
	}
}
