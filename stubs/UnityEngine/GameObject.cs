// Stand-in for the engine's GameObject: name, tag, layer, activity, components, finds and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> m_components = new List<Component>();
		[NonSerialized] internal bool m_activeSelf = true;
		[NonSerialized] internal string m_tag = "Untagged";
		[NonSerialized] internal bool m_keep;    // DontDestroyOnLoad (set on roots)
		[NonSerialized] internal bool m_asset;   // made by EngineLoop.NewAsset (set on roots)
		[NonSerialized] internal Transform m_transform;
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { EngineLoop.Activate(this); }
		internal GameObject(string name, bool quiet)
		{
			m_name = name;
			m_transform = new Transform();
			EngineLoop.Attach(this, m_transform);
			EngineLoop.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { if (m_destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it."); return m_transform; } }
		public string tag { get { return m_tag; } set { m_tag = value; } }
		public bool CompareTag(string tag) { return m_tag == tag; }
		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy
		{
			get { return m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			m_activeSelf = value;
			EngineLoop.Activate(this);
		}
		internal bool IsAsset { get { return m_transform.root.m_gameObject.m_asset; } }

		// ---- Components ----
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			Component c = EngineLoop.NewComponent(componentType);
			EngineLoop.Attach(this, c);
			EngineLoop.Activate(this, c);
			return c;
		}
		public T GetComponent<T>() { foreach (Component c in m_components) if (c is T t) return t; return default(T); }
		public Component GetComponent(Type type) { foreach (Component c in m_components) if (type.IsInstanceOfType(c)) return c; return null; }
		public T[] GetComponents<T>() { var l = new List<T>(); foreach (Component c in m_components) if (c is T t) l.Add(t); return l.ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var l = new List<Component>(); Collect(this, typeof(T), includeInactive, l);
			var r = new T[l.Count]; for (int i = 0; i < r.Length; i++) r[i] = (T)(object)l[i];
			return r;
		}
		static void Collect(GameObject go, Type type, bool includeInactive, List<Component> into)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.m_components) if (type.IsInstanceOfType(c)) into.Add(c);
			foreach (Transform ch in go.m_transform.m_children) Collect(ch.m_gameObject, type, includeInactive, into);
		}

		// ---- Messages ----
		public void SendMessage(string methodName) { EngineLoop.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { EngineLoop.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { EngineLoop.Send(this, methodName, null, false, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { EngineLoop.Send(this, methodName, value, true, options); }

		// ---- Finds (active scene objects) ----
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in EngineLoop.SceneObjects())
			{
				if (go.m_name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
				Transform t = go.m_transform;
				int i = parts.Length - 2;
				for (; i >= 0 && parts[i] != ""; i--)
				{
					t = t.m_parent;
					if (t == null || t.m_gameObject.m_name != parts[i]) break;
				}
				if (i < 0 || parts[i] == "" && i == 0 && t.m_parent == null) return go;
			}
			return null;
		}
	}
}
