// Stand-in for the engine's Application: level loading through EngineLoop; URLs and quitting are printed.
using System;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable = 0, ReachableViaLocalAreaNetwork = 2 }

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

		/// <summary>
		/// Fixed strings here; Unity returns the product name and identifier set in the Player
		/// Settings.
		/// </summary>
		public static string productName { get { return "Bike Game"; } }
		public static string identifier { get { return "com.example.bikegame"; } }

		internal static NetworkReachability s_reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static NetworkReachability internetReachability { get { return s_reachability; } }

		/// <summary>
		/// Only prints the URL here; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("[Application] OpenURL " + url); }
		public static void Quit() { Console.WriteLine("[Application] Quit"); }
	}
}
