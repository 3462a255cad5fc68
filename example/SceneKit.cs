// What a saved scene gives the engine, for the scene builders: objects with the game's components and
// their Inspector fields. Fill() sets every empty serialized reference field of the game's components to
// the scene's own component of that type (game classes and the camera), else to a blank placeholder
// object carrying that engine component (a label, an image, a source...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class SceneKit
{
	public static int ArrayLength = 10;

	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (!active) go.SetActive(false);
		return go;
	}

	/// A new object named after the component's class (or NAME) carrying that component.
	public static T Add<T>(string name = null, GameObject parent = null, bool active = true) where T : Component
	{
		return Obj(name ?? typeof(T).Name, parent, active).AddComponent<T>();
	}

	/// Fills the empty fields of every game component in the scene (and under the given assets).
	public static void Fill(params GameObject[] assets)
	{
		List<GameObject> all = EngineLoop.AllObjects.ToList();
		foreach (GameObject a in assets) all.AddRange(a.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject));
		List<Component> comps = all.SelectMany(g => g.GetComponents<Component>()).ToList();
		foreach (Component c in comps)
		{
			if (c.GetType().Assembly == typeof(GameObject).Assembly) continue;
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute))) || f.IsDefined(typeof(SerializeField), true);
					if (!serialized || f.IsDefined(typeof(HideInInspector), true) || f.IsInitOnly) continue;
					object v = f.GetValue(c);
					if (f.FieldType.IsArray)
					{
						Type e = f.FieldType.GetElementType();
						if (v != null && e.IsClass && e.IsDefined(typeof(SerializableAttribute)) && e.GetConstructor(Type.EmptyTypes) != null)
							for (int i = 0; i < ((Array)v).Length; i++) if (((Array)v).GetValue(i) == null) ((Array)v).SetValue(Activator.CreateInstance(e), i);
						if ((v != null && ((Array)v).Length > 0) || !Fillable(e)) continue;
						Array arr = Array.CreateInstance(e, ArrayLength);
						for (int i = 0; i < ArrayLength; i++) arr.SetValue(Make(e, f.Name + i, c, comps), i);
						f.SetValue(c, arr);
					}
					else if (Fillable(f.FieldType) && (v == null || (v is UnityEngine.Object o && o == null)))
						f.SetValue(c, Make(f.FieldType, f.Name, c, comps));
				}
		}
	}

	static bool Fillable(Type t)
	{
		return typeof(UnityEngine.Object).IsAssignableFrom(t) && t != typeof(UnityEngine.Object) && t != typeof(MonoBehaviour) && t != typeof(Component);
	}

	static object Make(Type t, string name, Component owner, List<Component> comps)
	{
		if (t == typeof(GameObject)) return Obj(name, owner.gameObject);
		if (typeof(Component).IsAssignableFrom(t))
		{
			bool engine = t.Assembly == typeof(GameObject).Assembly;
			Component own = comps.FirstOrDefault(x => t.IsInstanceOfType(x) && x != null);
			if (own != null && (!engine || t == typeof(Camera))) return own;
			if (!engine) return null;
			GameObject go = Obj(name, owner.gameObject);
			if (typeof(Selectable).IsAssignableFrom(t)) go.AddComponent<Image>();
			return t == typeof(Transform) ? go.transform : go.AddComponent(t);
		}
		if (t == typeof(Sprite)) return Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), Vector2.zero);
		if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(2, 2);
		if (t.GetConstructor(Type.EmptyTypes) != null) { UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t); o.name = name; return o; }
		return null;
	}
}
