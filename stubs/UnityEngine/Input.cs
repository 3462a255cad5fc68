// Stand-in for the engine's Input: mouse, touches and keys as the host (EngineLoop.Click / Drag / PressKey) sets them.
namespace UnityEngine
{
	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Escape = 27, RightControl = 305, Mouse0 = 323
	}

	public static class Input
	{
		internal static Vector3 s_mousePosition;
		internal static bool s_button, s_buttonDown, s_buttonUp;
		internal static KeyCode s_keyDown;
		internal static Touch[] s_touches = new Touch[0];
		internal static string s_inputString = "";

		/// The characters typed this frame ('\b' for backspace).
		public static string inputString { get { return s_inputString; } }

		public static Vector3 mousePosition { get { return s_mousePosition; } }
		public static bool GetMouseButton(int button) { return button == 0 && s_button; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_buttonUp; }

		public static int touchCount { get { return s_touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }

		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && (s_keyDown == key || key == KeyCode.Mouse0 && s_buttonDown); }

		internal static void SetTouch()
		{
			var t = new Touch { position = new Vector2(s_mousePosition.x, s_mousePosition.y) };
			s_touches = new[] { t };
		}

		internal static void Reset()
		{
			s_mousePosition = Vector3.zero;
			s_button = s_buttonDown = s_buttonUp = false;
			s_keyDown = KeyCode.None;
			s_touches = new Touch[0];
			s_inputString = "";
		}
	}
}
