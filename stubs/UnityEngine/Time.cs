// Stand-in for the engine's Time: set by EngineLoop each frame.
namespace UnityEngine
{
	public static class Time
	{
		internal static float s_deltaTime, s_unscaledDeltaTime, s_time, s_unscaledTime;
		internal static int s_frameCount;
		static float s_timeScale = 1f;

		public static float deltaTime { get { return s_deltaTime; } }
		public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
		public static float time { get { return s_time; } }
		public static float unscaledTime { get { return s_unscaledTime; } }
		public static int frameCount { get { return s_frameCount; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale
		{
			get { return s_timeScale; }
			set { s_timeScale = value < 0f ? 0f : value; }
		}

		internal static void BeginFrame(float step)
		{
			s_frameCount++;
			s_unscaledDeltaTime = step;
			s_unscaledTime += step;
			// No cap is applied, unlike Unity, which limits deltaTime to Time.maximumDeltaTime.
			s_deltaTime = step * s_timeScale;
			s_time += s_deltaTime;
		}

		internal static void Reset()
		{
			s_deltaTime = s_unscaledDeltaTime = s_time = s_unscaledTime = 0f;
			s_frameCount = 0;
			s_timeScale = 1f;
			fixedDeltaTime = 0.02f;
		}
	}
}
