// Stand-in for the engine's Screen: the size the host sets (1280x720 by default).
namespace UnityEngine
{
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		internal static int s_width = 1280, s_height = 720;

		public static int width { get { return s_width; } }
		public static int height { get { return s_height; } }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
