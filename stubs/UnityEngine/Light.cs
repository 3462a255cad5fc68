// Stand-in for the engine's lights and scene render settings: they hold their values.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}
}
