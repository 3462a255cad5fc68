// Stand-in for the engine's fonts and world-space text: they hold their values; nothing is drawn.
namespace UnityEngine
{
	public enum TextAnchor { MiddleRight = 5 }

	public class Font : Object
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public int fontSize;
	}
}
