// Stand-in for the engine's Debug: each log call writes one line to standard output.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public static class Debug
	{
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log(object message) { Console.WriteLine(Text(message)); }
		public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }

		// One line: the exception, its message and the game method it came from.
		public static void LogException(Exception exception)
		{
			string at = "";
			foreach (StackFrame f in new StackTrace(exception).GetFrames())
			{
				var m = f.GetMethod();
				if (m == null || m.DeclaringType == null) continue;
				string asm = m.DeclaringType.Assembly.GetName().Name;
				if (asm.StartsWith("System") || asm == "UnityEngine") continue;
				at = " (at " + m.DeclaringType.Name + "." + m.Name + ")";
				break;
			}
			Console.WriteLine("Error: " + exception.GetType().Name + ": " + exception.Message + at);
		}

		public static void DrawLine(Vector3 start, Vector3 end) { }
	}
}
