// Stand-in for the engine's Resources: files under the program folder's Resources/, prefabs that the host
// registered (EngineLoop.RegisterPrefab), else a blank asset named after the path's last part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_bytes;
		public TextAsset() : this(new byte[0]) { }
		internal TextAsset(byte[] bytes) { m_bytes = bytes; }
		public string text { get { return Encoding.UTF8.GetString(m_bytes).TrimStart('\uFEFF'); } }
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static readonly string[] TextExts = { ".txt", ".xml", ".json", ".bytes" };
		static readonly string[] ImageExts = { ".png", ".jpg", ".jpeg" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			string key = path + "|" + type.FullName;
			Object o;
			if (s_cache.TryGetValue(key, out o) && !Object.IsNull(o)) return o;
			// Because of the blank fallback, a missing resource gives a new object here, unlike
			// Unity, where Resources.Load returns null when nothing is found at the path.
			o = FromFile(path, type) ?? FromPrefab(path, type) ?? Blank(path, type);
			s_cache[key] = o;
			return o;
		}

		static Object FromFile(string path, Type type)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('/', Path.DirectorySeparatorChar));
			string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
			if (!Directory.Exists(dir)) return null;
			// The engine finds a resource whatever the case of its path; the asset keeps its file's name.
			foreach (string f in Directory.GetFiles(dir, file + ".*", new EnumerationOptions { MatchCasing = MatchCasing.CaseInsensitive }))
			{
				if (!string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase)) continue;
				file = Path.GetFileNameWithoutExtension(f);
				string ext = Path.GetExtension(f).ToLowerInvariant();
				if (Array.IndexOf(TextExts, ext) >= 0 && type.IsAssignableFrom(typeof(TextAsset)))
					return new TextAsset(File.ReadAllBytes(f)) { name = file };
				if (Array.IndexOf(ImageExts, ext) >= 0 && type.IsAssignableFrom(typeof(Texture2D)))
				{
					var tex = new Texture2D(2, 2) { name = file };
					tex.LoadImage(File.ReadAllBytes(f));
					return tex;
				}
			}
			return null;
		}

		static Object FromPrefab(string path, Type type)
		{
			GameObject prefab;
			if (!EngineLoop.s_prefabs.TryGetValue(path, out prefab) || Object.IsNull(prefab)) return null;
			if (type.IsAssignableFrom(typeof(GameObject))) return prefab;
			return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : null;
		}

		static Object Blank(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type.IsAssignableFrom(typeof(GameObject))) return EngineLoop.NewAsset(name);
			if (typeof(Component).IsAssignableFrom(type)) return EngineLoop.NewAsset(name).AddComponent(type);
			Object o = type == typeof(Texture2D) || type == typeof(Texture) ? new Texture2D(2, 2) : (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}
}
