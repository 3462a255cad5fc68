// Stand-in for the engine's Input: mouse, touches and keys as the host (EngineLoop.Click / Drag / PressKey) sets them.
using System;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Return = 13, Escape = 27, Space = 32, RightControl = 305, Mouse0 = 323
	}

	public static class Input
	{
		internal static Vector3 s_mousePosition;
		internal static bool s_button, s_buttonDown, s_buttonUp;
		internal static KeyCode s_key, s_keyDown, s_keyUp;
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
		public static Touch GetTouch(int index) { return s_touches[index]; }

		public static bool GetKey(KeyCode key) { return key != KeyCode.None && (s_key == key || key == KeyCode.Mouse0 && s_button); }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && (s_keyDown == key || key == KeyCode.Mouse0 && s_buttonDown); }
		public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && (s_keyUp == key || key == KeyCode.Mouse0 && s_buttonUp); }
		public static bool GetKey(string name) { return GetKey(Parse(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(Parse(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(Parse(name)); }
		static KeyCode Parse(string name)
		{
			KeyCode k;
			return Enum.TryParse(name.Replace(" ", ""), true, out k) ? k : KeyCode.None;
		}
		public static bool anyKeyDown { get { return s_keyDown != KeyCode.None || s_buttonDown; } }
		public static float GetAxis(string axisName) { return 0f; }
		public static Vector3 acceleration { get { return Vector3.zero; } }

		internal static void SetTouch(TouchPhase phase, Vector2 delta = default(Vector2))
		{
			var t = new Touch { fingerId = 0, position = new Vector2(s_mousePosition.x, s_mousePosition.y), deltaPosition = delta, phase = phase, tapCount = 1, deltaTime = EngineLoop.FrameTime };
			s_touches = new[] { t };
		}

		internal static void Reset()
		{
			s_mousePosition = Vector3.zero;
			s_button = s_buttonDown = s_buttonUp = false;
			s_key = s_keyDown = s_keyUp = KeyCode.None;
			s_touches = new Touch[0];
			s_inputString = "";
		}
	}
}
