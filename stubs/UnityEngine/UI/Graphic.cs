// Stand-in for the engine's UI graphics (namespace UnityEngine.UI): they hold what they would show.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
		Sprite m_overrideSprite;

		// Reads back the sprite shown: the override if one is set, else sprite.
		public Sprite overrideSprite
		{
			get { return m_overrideSprite != null ? m_overrideSprite : sprite; }
			set { m_overrideSprite = value; }
		}
	}
}
