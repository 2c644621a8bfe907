// Part of a plain stand-in for the Unity engine: running coroutines. A coroutine runs at once up to its
// first yield; then PlayerLoop resumes it when what it yielded is over: null (next frame),
// WaitForSeconds (game time), WaitForEndOfFrame, WaitForFixedUpdate, a WWW or AsyncOperation (done),
// a Coroutine or a nested IEnumerator (finished).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Coroutines
	{
		private static readonly List<Coroutine> s_running = new List<Coroutine>();

		public static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (owner.m_destroyed || owner.m_destroying || !owner.m_gameObject.isRunning)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(owner, routine, methodName);
			s_running.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		public static void StopByName(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in s_running)
			{
				if (c.m_owner == (object)owner && c.m_methodName == methodName)
					c.m_done = true;
			}
		}

		public static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in s_running)
			{
				if (c.m_owner == (object)owner)
					c.m_done = true;
			}
		}

		// Resumes the coroutines waiting for this point of the frame, then those that waited for
		// another coroutine, a download or a load that finished meanwhile.
		public static void RunPass(Coroutine.Wait point)
		{
			int frame = PlayerLoop.frameCount;
			foreach (Coroutine c in s_running.ToArray())
			{
				if (c.m_done || c.m_wait != point || frame < c.m_resumeFrame)
					continue;
				if (point == Coroutine.Wait.Seconds && Time.time < c.m_resumeTime)
					continue;
				Step(c);
			}
			if (point == Coroutine.Wait.Frame)
				RunPass(Coroutine.Wait.Seconds);
			if (point != Coroutine.Wait.Seconds)
				RunFinishedWaits();
			s_running.RemoveAll(c => c.m_done);
		}

		private static void RunFinishedWaits()
		{
			for (int pass = 0; pass < 100; pass++)
			{
				bool resumed = false;
				foreach (Coroutine c in s_running.ToArray())
				{
					if (!c.m_done && c.m_wait == Coroutine.Wait.Until && c.m_until())
					{
						Step(c);
						resumed = true;
					}
				}
				if (!resumed)
					return;
			}
		}

		private static void Step(Coroutine c)
		{
			if (!Object.IsAlive(c.m_owner) || !c.m_owner.m_gameObject.isRunning)
			{
				c.m_done = true;
				return;
			}
			object yielded;
			try
			{
				if (!c.m_routine.MoveNext())
				{
					c.m_done = true;
					return;
				}
				yielded = c.m_routine.Current;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				c.m_done = true;
				return;
			}
			if (c.m_done)
				return;
			WaitFor(c, yielded);
		}

		private static void WaitFor(Coroutine c, object yielded)
		{
			int frame = PlayerLoop.frameCount;
			c.m_resumeFrame = frame + 1;
			c.m_until = null;
			if (yielded is WaitForSeconds)
			{
				c.m_wait = Coroutine.Wait.Seconds;
				c.m_resumeTime = Time.time + ((WaitForSeconds)yielded).m_seconds;
			}
			else if (yielded is WaitForEndOfFrame)
			{
				c.m_wait = Coroutine.Wait.EndOfFrame;
				if (PlayerLoop.beforeEndOfFrame)
					c.m_resumeFrame = frame;
			}
			else if (yielded is WaitForFixedUpdate)
			{
				c.m_wait = Coroutine.Wait.FixedUpdate;
			}
			else if (yielded is Coroutine)
			{
				Coroutine awaited = (Coroutine)yielded;
				c.m_wait = Coroutine.Wait.Until;
				c.m_until = () => awaited.m_done;
			}
			else if (yielded is WWW)
			{
				WWW www = (WWW)yielded;
				c.m_wait = Coroutine.Wait.Until;
				c.m_until = () => www.isDone;
			}
			else if (yielded is AsyncOperation)
			{
				AsyncOperation operation = (AsyncOperation)yielded;
				c.m_wait = Coroutine.Wait.Until;
				c.m_until = () => operation.isDone;
			}
			else if (yielded is IEnumerator)
			{
				Coroutine nested = Start(c.m_owner, (IEnumerator)yielded, null);
				c.m_wait = Coroutine.Wait.Until;
				c.m_until = () => nested == null || nested.m_done;
			}
			else
			{
				c.m_wait = Coroutine.Wait.Frame;
			}
		}
	}
}
