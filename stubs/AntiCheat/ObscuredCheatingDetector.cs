// Stand-in for Anti-Cheat Toolkit's ObscuredCheatingDetector (CodeStage.AntiCheat.Detectors). Nothing
// here can be tampered with, so the detector only keeps the callback it was started with and never
// calls it by itself.
using System;

namespace CodeStage.AntiCheat.Detectors
{
	public static class ObscuredCheatingDetector
	{
		// For the host and tests: the callback given to StartDetection, null when not started.
		public static Action CheatDetected { get; private set; }

		static ObscuredCheatingDetector()
		{
			UnityEngine.EngineLoop.Resetting += () => CheatDetected = null;
		}

		public static void StartDetection(Action callback)
		{
			CheatDetected = callback;
		}
	}
}
