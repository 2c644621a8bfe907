// Part of a plain stand-in for the Unity engine: the frame loop that the player host drives.
// One frame: advance the clock, the device's messages, Start for new scripts, fixed-step coroutines, Update, coroutines,
// LateUpdate, end-of-frame coroutines, then destroy what was destroyed during the frame.
namespace UnityEngine
{
	public static class PlayerLoop
	{
		private static int s_frameCount;
		private static bool s_beforeEndOfFrame;

		// Set by Application.Quit; the host stops running frames when it sees it.
		public static bool QuitRequested { get; set; }

		public static void RunFrame(float deltaTime)
		{
			s_frameCount++;
			s_beforeEndOfFrame = true;
			Time.Advance(deltaTime);
			AudioSource.AdvanceAll(deltaTime);
			AndroidJavaObject.DeliverMessages();
			Lifecycle.RunStarts();
			Coroutines.RunPass(Coroutine.Wait.FixedUpdate);
			Lifecycle.RunUpdates();
			Coroutines.RunPass(Coroutine.Wait.Frame);
			Lifecycle.RunLateUpdates();
			s_beforeEndOfFrame = false;
			Coroutines.RunPass(Coroutine.Wait.EndOfFrame);
			Lifecycle.RunPendingDestroys();
			Input.EndFrame();
		}

		// Frames run so far.
		internal static int frameCount
		{
			get { return s_frameCount; }
		}

		// Inside a frame, before its end-of-frame point.
		internal static bool beforeEndOfFrame
		{
			get { return s_beforeEndOfFrame; }
		}
	}
}
