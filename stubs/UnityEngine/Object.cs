// Stand-in for the engine's base object: the engine's null semantics, names, Instantiate, Destroy, finds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		[NonSerialized] internal int m_id = ++s_nextId;
		[NonSerialized] internal bool m_destroyed;
		[NonSerialized] internal string m_name = "";

		public string name
		{
			get { Component c = this as Component; return c != null && !ReferenceEquals(c.m_gameObject, null) ? c.m_gameObject.m_name : m_name; }
			set { Component c = this as Component; if (c != null && !ReferenceEquals(c.m_gameObject, null)) c.m_gameObject.m_name = value; else m_name = value; }
		}

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o == null ? IsNull(this) : o is Object other && this == other; }
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// ---- Instantiate ----
		public static Object Instantiate(Object original) { return Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position, rotation); }

		static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			Component comp = original as Component;
			GameObject go = comp != null ? comp.gameObject : original as GameObject;
			if (go == null)
			{
				Object copy = (Object)original.MemberwiseClone();
				copy.m_id = ++s_nextId;
				copy.m_name = original.m_name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = CloneTree(go, map);
			Transform rt = root.transform;
			rt.m_parent = null;
			// As in the engine, a clone of a child object starts at the root where the original stands in the world.
			Transform ot = go.transform;
			if (!pos.HasValue && ot.m_parent != null) { rt.m_localPosition = ot.position; rt.m_localRotation = ot.rotation; rt.m_localScale = ot.lossyScale; rt.m_hintValid = false; }
			if (pos.HasValue) { rt.m_localPosition = pos.Value; rt.m_localRotation = rot.Value; rt.m_hintValid = false; }
			root.m_name = go.m_name + "(Clone)";
			foreach (var pair in map) CopyFields(pair.Key, pair.Value, map);
			EngineLoop.Activate(root);
			return comp != null ? map[comp] : root;
		}

		static GameObject CloneTree(GameObject go, Dictionary<Object, Object> map)
		{
			GameObject c = new GameObject(go.m_name, true);
			c.m_activeSelf = go.m_activeSelf;
			c.m_tag = go.m_tag;
			c.layer = go.layer;
			map[go] = c;
			foreach (Component oc in go.m_components)
			{
				Component nc = oc is Transform ? c.transform : EngineLoop.NewComponent(oc.GetType());
				map[oc] = nc;
				if (oc is Behaviour ob) ((Behaviour)nc).m_enabled = ob.m_enabled;
				if (!(oc is Transform)) EngineLoop.Attach(c, nc);
			}
			Transform ot = go.transform, t = c.transform;
			t.m_localPosition = ot.m_localPosition; t.m_localRotation = ot.m_localRotation; t.m_localScale = ot.m_localScale;
			t.m_eulerHint = ot.m_eulerHint; t.m_hintValid = ot.m_hintValid;
			foreach (Transform ch in ot.m_children)
			{
				GameObject cc = CloneTree(ch.gameObject, map);
				cc.transform.m_parent = t;
				t.m_children.Add(cc.transform);
			}
			return c;
		}

		// Copies every instance field (any visibility, base classes too) of a component, re-pointing references into the clone.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			if (from is GameObject || from is Transform) return;
			CopyObjectFields(from, to, from.GetType(), map);
		}

		static void CopyObjectFields(object from, object to, Type t, Dictionary<Object, Object> map)
		{
			for (; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					object v = f.GetValue(from);
					if (v is Delegate || v != null && !KeepsCopy(v)) continue; // left as the fresh instance made it
					f.SetValue(to, CopyValue(v, map));
				}
		}

		// Values the engine would carry over to a clone: plain values, engine objects, arrays, lists and serializable classes.
		static bool KeepsCopy(object v)
		{
			Type t = v.GetType();
			return t.IsValueType || v is string || v is Object || t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)
				|| t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type t = v.GetType();
			if (t.IsValueType) return v;
			if (v is Array a)
			{
				Array n = (Array)a.Clone();
				if (a.Rank == 1 && !t.GetElementType().IsPrimitive)
					for (int i = 0; i < n.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			if (v is IList list && t.IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object e in list) n.Add(CopyValue(e, map));
				return n;
			}
			if (!KeepsCopy(v)) return v;
			object copy = RuntimeHelpers.GetUninitializedObject(t);
			CopyObjectFields(v, copy, t, map);
			return copy;
		}

		// ---- Destroy ----
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			EngineLoop.DestroyLater(obj, t);
		}
		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_keep = true;
		}

		// ---- Finds (active scene objects, kept ones included) ----
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in EngineLoop.FindObjects(type)) return o;
			return null;
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}
}
