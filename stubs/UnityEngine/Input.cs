// Stand-in for UnityEngine.Input and UnityEngine.KeyCode. No device is attached: a test or the
// example presses a key with Input.PressKey, GetKeyDown reports it during the next frame's Update,
// and the press is over once that frame has run its updates (EngineLoop.Tickers).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
		static bool s_MultiTouchEnabled = true;

		static Input()
		{
			EngineLoop.Tickers += () => s_KeysDown.Clear();
			EngineLoop.Resetting += () =>
			{
				s_KeysDown.Clear();
				s_MultiTouchEnabled = true;
			};
		}

		/// <summary>Host hook: the key goes down for the coming frame (the Android back button is Escape).</summary>
		public static void PressKey(KeyCode key)
		{
			s_KeysDown.Add(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_KeysDown.Contains(key);
		}

		public static bool multiTouchEnabled
		{
			get { return s_MultiTouchEnabled; }
			set { s_MultiTouchEnabled = value; }
		}
	}
}
