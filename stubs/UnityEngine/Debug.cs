// Stand-in for UnityEngine.Debug, the console log. Log prints to standard output only when the
// environment variable UNITY_LOG is 1; LogError and LogException always write one line to
// standard error (with the stack trace when UNITY_LOG is 1).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static readonly bool s_Verbose = Environment.GetEnvironmentVariable("UNITY_LOG") == "1";

		public static void Log(object message)
		{
			if (s_Verbose)
				Console.Out.WriteLine(OneLine(message));
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + OneLine(message));
		}

		public static void LogException(Exception exception)
		{
			if (exception == null)
				return;
			Console.Error.WriteLine("Exception: " + (s_Verbose ? exception.ToString() : OneLine(exception.GetType().FullName + ": " + exception.Message)));
		}

		static string OneLine(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			return text.Replace("\r", " ").Replace("\n", " ");
		}
	}
}
