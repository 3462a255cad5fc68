// Stand-in for the engine's Application: level loading through EngineLoop; URLs and quitting are printed.
using System;
using System.IO;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public enum RuntimePlatform { WindowsEditor = 7, OSXPlayer = 1, WindowsPlayer = 2, LinuxPlayer = 13, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		internal static string s_levelName = "";
		internal static int s_level = -1;

		public static string loadedLevelName { get { return s_levelName; } }
		public static int loadedLevel { get { return s_level; } }
		public static void LoadLevel(string name) { EngineLoop.RequestScene(name); }
		public static void LoadLevel(int index)
		{
			string name = EngineLoop.SceneName(index);
			if (name == null) Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
			else EngineLoop.RequestScene(name);
		}

		public static string productName { get { return "Bike Game"; } }
		public static string identifier { get { return "com.example.bikegame"; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isPlaying { get { return true; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;

		internal static NetworkReachability s_reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static NetworkReachability internetReachability { get { return s_reachability; } }

		public static string persistentDataPath
		{
			get
			{
				string p = Path.Combine(Path.GetTempPath(), "unity-persistent");
				Directory.CreateDirectory(p);
				return p;
			}
		}

		public static void OpenURL(string url) { Console.WriteLine("[Application] OpenURL " + url); }
		public static void Quit() { Console.WriteLine("[Application] Quit"); }
	}
}
