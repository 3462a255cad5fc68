// Stand-in for the engine's scene manager: loads go through EngineLoop at the end of the frame.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_name;
		internal int m_buildIndex;
		public string name { get { return m_name; } }
		public int buildIndex { get { return m_buildIndex; } }
		public bool isLoaded { get { return m_name != null && m_name == Application.loadedLevelName; } }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
		public static Scene GetActiveScene() { return new Scene { m_name = Application.loadedLevelName, m_buildIndex = Application.loadedLevel }; }
	}
}
