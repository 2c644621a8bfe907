// Part of a plain stand-in for the Unity engine: keys and touches. The stand-in has no keyboard and no
// touch screen; the host presses a key for the next frame with Input.PressKey.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		private TouchPhase m_phase;

		internal Touch(TouchPhase phase)
		{
			m_phase = phase;
		}

		public TouchPhase phase
		{
			get { return m_phase; }
		}
	}

	public static class Input
	{
		private static readonly HashSet<KeyCode> s_pressed = new HashSet<KeyCode>();
		private static readonly List<Touch> s_touches = new List<Touch>();

		public static bool GetKey(KeyCode key)
		{
			return s_pressed.Contains(key);
		}

		// The key went down during this frame.
		public static bool GetKeyDown(KeyCode key)
		{
			return s_pressed.Contains(key);
		}

		public static int touchCount
		{
			get { return s_touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= s_touches.Count)
				throw new System.ArgumentException("Index out of bounds.");
			return s_touches[index];
		}

		// The host presses a key: it is down (and went down) during the next frame only.
		public static void PressKey(KeyCode key)
		{
			s_pressed.Add(key);
		}

		internal static void EndFrame()
		{
			s_pressed.Clear();
		}
	}
}
