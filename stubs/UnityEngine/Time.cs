// Stand-in for UnityEngine.Time: the simulated clock that EngineLoop.Frame advances by
// EngineLoop.FrameTime each frame. deltaTime follows timeScale; unscaledTime and
// realtimeSinceStartup do not. The scaled time s_Time runs the engine's waits and Invokes.
namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time;
		internal static double s_UnscaledTime;
		static float s_DeltaTime;
		static float s_TimeScale = 1f;

		public static float deltaTime { get { return s_DeltaTime; } }
		public static float unscaledTime { get { return (float)s_UnscaledTime; } }
		public static float realtimeSinceStartup { get { return (float)s_UnscaledTime; } }

		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}

		internal static void Advance(float frameTime)
		{
			s_DeltaTime = frameTime * s_TimeScale;
			s_UnscaledTime += frameTime;
			s_Time += (double)frameTime * s_TimeScale;
		}

		internal static void Clear()
		{
			s_Time = 0;
			s_UnscaledTime = 0;
			s_DeltaTime = 0f;
			s_TimeScale = 1f;
		}
	}
}
