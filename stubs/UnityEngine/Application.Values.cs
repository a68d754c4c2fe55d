// Stand-in for UnityEngine.Application, the plain values part: settings the game writes, the
// sandbox state it reads, and Quit/OpenURL, which only record what was asked (nothing exits,
// nothing is opened). The tests read QuitRequested and OpenedURLs; all of it is cleared by
// EngineLoop.Reset.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ApplicationSandboxType
	{
		NotSandboxed = 1,
		SandboxBroken = 3
	}

	public static partial class Application
	{
		static readonly bool s_ValuesHooked = HookValueReset();

		static int s_TargetFrameRate = -1;
		static bool s_RunInBackground;
		static ApplicationSandboxType s_SandboxType = ApplicationSandboxType.NotSandboxed;
		static bool s_QuitRequested;
		static readonly List<string> s_OpenedURLs = new List<string>();

		static bool HookValueReset()
		{
			EngineLoop.Resetting += ResetValues;
			return true;
		}

		static void ResetValues()
		{
			s_TargetFrameRate = -1;
			s_RunInBackground = false;
			s_SandboxType = ApplicationSandboxType.NotSandboxed;
			s_QuitRequested = false;
			s_OpenedURLs.Clear();
		}

		public static int targetFrameRate
		{
			get { return s_TargetFrameRate; }
			set { s_TargetFrameRate = value; }
		}

		public static bool runInBackground
		{
			get { return s_RunInBackground; }
			set { s_RunInBackground = value; }
		}

		/// <summary>Read by the game; a test sets SandboxBroken to play a tampered install.</summary>
		public static ApplicationSandboxType sandboxType
		{
			get { return s_SandboxType; }
			set { s_SandboxType = value; }
		}

		/// <summary>Asks the player to close. Here it is recorded in QuitRequested and the process goes on.</summary>
		public static void Quit()
		{
			s_QuitRequested = true;
		}

		/// <summary>True once Quit has been called (until EngineLoop.Reset).</summary>
		public static bool QuitRequested
		{
			get { return s_QuitRequested; }
		}

		/// <summary>Records the URL in OpenedURLs; nothing is opened.</summary>
		public static void OpenURL(string url)
		{
			s_OpenedURLs.Add(url);
		}

		/// <summary>Every URL passed to OpenURL, oldest first (until EngineLoop.Reset).</summary>
		public static IReadOnlyList<string> OpenedURLs
		{
			get { return s_OpenedURLs; }
		}
	}
}
