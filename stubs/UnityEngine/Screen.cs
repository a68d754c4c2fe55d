// Stand-in for UnityEngine.Screen and UnityEngine.SleepTimeout: a screen of fixed size whose
// values the tests may set (width, height, safeArea); the safe area is the whole screen unless
// set. Cleared by EngineLoop.Reset.
namespace UnityEngine
{
	public static class Screen
	{
		const int DefaultWidth = 1920;
		const int DefaultHeight = 1080;

		static int s_Width = DefaultWidth;
		static int s_Height = DefaultHeight;
		static Rect? s_SafeArea;
		static int s_SleepTimeout = SleepTimeout.SystemSetting;

		static Screen()
		{
			EngineLoop.Resetting += () =>
			{
				s_Width = DefaultWidth;
				s_Height = DefaultHeight;
				s_SafeArea = null;
				s_SleepTimeout = SleepTimeout.SystemSetting;
			};
		}

		public static int width
		{
			get { return s_Width; }
			set { s_Width = value; }
		}

		public static int height
		{
			get { return s_Height; }
			set { s_Height = value; }
		}

		/// <summary>The part of the screen clear of notches, in pixels; the whole screen unless a test sets it.</summary>
		public static Rect safeArea
		{
			get { return s_SafeArea ?? new Rect(0f, 0f, s_Width, s_Height); }
			set { s_SafeArea = value; }
		}

		public static int sleepTimeout
		{
			get { return s_SleepTimeout; }
			set { s_SleepTimeout = value; }
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
