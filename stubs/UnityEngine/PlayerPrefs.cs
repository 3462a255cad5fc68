// Stand-in for the engine's PlayerPrefs: in memory; when UNITY_PLAYERPREFS names a file, loaded from it on
// first use and saved to it on every change, one "key<TAB>type<TAB>value" line each (type int, float or string).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values != null) return s_values;
				s_values = new Dictionary<string, object>();
				string path = FilePath;
				if (!string.IsNullOrEmpty(path) && File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						string[] p = line.Split(new[] { '\t' }, 3);
						if (p.Length < 3) continue;
						string v = Unescape(p[2]);
						if (p[1] == "int") s_values[p[0]] = int.Parse(v, CultureInfo.InvariantCulture);
						else if (p[1] == "float") s_values[p[0]] = float.Parse(v, CultureInfo.InvariantCulture);
						else s_values[p[0]] = v;
					}
				return s_values;
			}
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		static void Set(string key, object value) { Values[key] = value; Save(); }

		public static void Save()
		{
			string path = FilePath;
			if (string.IsNullOrEmpty(path) || s_values == null) return;
			var sb = new StringBuilder();
			foreach (var kv in s_values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string text = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(kv.Key).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(path, sb.ToString());
		}

		// Line breaks and backslashes inside values are written as \n, \r and \\ so each entry stays on one line.
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		// Host only: every key with its value, and forgetting what is in memory.
		internal static IEnumerable<KeyValuePair<string, object>> All { get { return Values; } }
		internal static void Reset() { s_values = null; }
	}
}
