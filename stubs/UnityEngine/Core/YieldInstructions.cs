// Part of a plain stand-in for the Unity engine: what a coroutine can yield to wait.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	// Waits that many seconds of game time (Time.time).
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds)
		{
			m_seconds = seconds;
		}
	}

	// Waits until the end of the current frame, after LateUpdate.
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// Waits for the next frame's fixed step (before Update).
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	// A running coroutine; yielding it waits until it has finished.
	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait
		{
			Frame,
			Seconds,
			EndOfFrame,
			FixedUpdate,
			Until,
		}

		internal readonly MonoBehaviour m_owner;
		internal readonly IEnumerator m_routine;
		internal readonly string m_methodName;
		internal bool m_done;
		internal Wait m_wait;
		internal int m_resumeFrame;
		internal float m_resumeTime;
		internal System.Func<bool> m_until;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_owner = owner;
			m_routine = routine;
			m_methodName = methodName;
		}
	}

	// A load that finishes later (a level load is done on the next frame).
	public class AsyncOperation : YieldInstruction
	{
		private readonly int m_doneFrame;

		internal AsyncOperation(int doneFrame)
		{
			m_doneFrame = doneFrame;
		}

		public bool isDone
		{
			get { return PlayerLoop.frameCount >= m_doneFrame; }
		}
	}
}
