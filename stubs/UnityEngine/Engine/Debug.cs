// Part of a plain stand-in for the Unity engine: the log, written to the console (errors to stderr).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(ToText(message));
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + ToText(message));
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + ToText(message));
		}

		// An exception thrown by a script's message or coroutine, which the engine logs and goes on.
		internal static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
		}

		private static string ToText(object message)
		{
			return message == null ? "Null" : message.ToString();
		}
	}
}
