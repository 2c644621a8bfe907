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

		// The context is the object the message is about; its name is written after the message.
		public static void Log(object message, Object context)
		{
			Console.Out.WriteLine(ToText(message) + Context(context));
		}

		public static void LogWarning(object message)
		{
			Console.Out.WriteLine("Warning: " + ToText(message));
		}

		public static void LogWarning(object message, Object context)
		{
			Console.Out.WriteLine("Warning: " + ToText(message) + Context(context));
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + ToText(message));
		}

		public static void LogError(object message, Object context)
		{
			Console.Error.WriteLine("Error: " + ToText(message) + Context(context));
		}

		// An exception thrown by a script's message or coroutine, which the engine logs and goes on.
		internal static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
		}

		private static string Context(Object context)
		{
			return context == null ? "" : " (" + context.name + ")";
		}

		private static string ToText(object message)
		{
			return message == null ? "Null" : message.ToString();
		}
	}
}
