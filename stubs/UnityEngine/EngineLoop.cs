// Stand-in for the engine's player loop, and the host's handle on it (not an engine type).
// Host API:
//   RegisterScene(name, build)   a scene builder; registration order = build index (LoadLevel(int))
//   LoadScene(name)              load a scene now (for the host's start)
//   Step()                       one frame: Start, FixedUpdate (0.02 s steps of game time), Update, Invoke timers
//                                and coroutines, LateUpdate, OnGUI; then end of frame: WaitForEndOfFrame,
//                                destroys, a pending scene load
//   Run(seconds)                 frames for that much unscaled time
//   Click(x, y) / PressKey(k)    a press frame then a release frame (mouse + touch / key)
//   Type(text)                   one frame per character, in Input.inputString (GUI.TextField takes it)
//   Drag(x1, y1, x2, y2)         a press, ten frames moving to the end point, a release (mouse + touch)
//   NewAsset(name[, parent])     a prefab-like GameObject (or a child of one): no messages, not found,
//                                kept over scene loads; Instantiate of it makes a live scene object
//   RegisterPrefab(path, asset)  what Resources.Load(path) returns (kept by Reset)
//   Pause(paused)                OnApplicationPause(paused) to every active MonoBehaviour
//   SetScreen(w, h)              screen size
//   Reset()                      destroy every object and asset but registered prefabs; clear PlayerPrefs
//                                in memory, time, input, timeScale, the pending scene load
//   AllObjects, FindAny          scene objects (active or not, kept ones included, no assets); Prefs
//   FrameTime                    the unscaled frame step (1/30 s)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>
		/// Each Step advances time by this fixed amount; in Unity a frame's delta is the real time
		/// the previous frame took.
		/// </summary>
		public static float FrameTime = 1f / 30f;

		static readonly List<GameObject> s_objects = new List<GameObject>();        // live ones, creation order
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
		static readonly List<string> s_sceneOrder = new List<string>();
		internal static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, MethodInfo[]> s_methods = new Dictionary<string, MethodInfo[]>();
		static string s_pendingScene;
		static int s_building;
		static float s_fixedAccum;

		class InvokeEntry { public MonoBehaviour owner; public string name; public float at; }

		// ---- Host API ----
		public static void RegisterScene(string name, Action build)
		{
			if (!s_scenes.ContainsKey(name)) s_sceneOrder.Add(name);
			s_scenes[name] = build;
		}
		public static void RegisterPrefab(string path, GameObject asset) { s_prefabs[path] = asset; }
		public static GameObject NewAsset(string name, Transform parent = null)
		{
			GameObject go = new GameObject(name, true);
			if (parent != null) go.m_transform.SetParentRaw(parent, false);
			else go.m_asset = true;
			return go;
		}
		public static void SetScreen(int width, int height) { Screen.s_width = width; Screen.s_height = height; }

		public static IEnumerable<GameObject> AllObjects
		{
			get { foreach (GameObject go in s_objects.ToArray()) if (!go.m_destroyed && !go.IsAsset) yield return go; }
		}
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.All; } }
		public static GameObject FindAny(string name)
		{
			foreach (GameObject go in AllObjects) if (go.m_name == name) return go;
			return null;
		}

		public static void LoadScene(string name)
		{
			s_pendingScene = null;
			DoLoadScene(name);
		}

		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 1e-4f; t += FrameTime) Step();
		}

		public static void Click(float x, float y)
		{
			Input.s_mousePosition = new Vector3(x, y, 0f);
			Input.s_buttonDown = Input.s_button = true;
			Input.SetTouch();
			Step();
			Input.s_buttonDown = Input.s_button = false;
			Input.s_buttonUp = true;
			Input.SetTouch();
			Step();
			Input.s_buttonUp = false;
			Input.s_touches = new Touch[0];
		}

		public static void Drag(float x1, float y1, float x2, float y2)
		{
			Input.s_mousePosition = new Vector3(x1, y1, 0f);
			Input.s_buttonDown = Input.s_button = true;
			Input.SetTouch();
			Step();
			Input.s_buttonDown = false;
			for (int i = 1; i <= 10; i++)
			{
				Input.s_mousePosition = new Vector3(x1 + (x2 - x1) * i / 10f, y1 + (y2 - y1) * i / 10f, 0f);
				Input.SetTouch();
				Step();
			}
			Input.s_button = false;
			Input.s_buttonUp = true;
			Input.SetTouch();
			Step();
			Input.s_buttonUp = false;
			Input.s_touches = new Touch[0];
		}

		public static void Type(string text)
		{
			foreach (char c in text) { Input.s_inputString = c.ToString(); Step(); }
			Input.s_inputString = "";
		}

		public static void PressKey(KeyCode key)
		{
			Input.s_keyDown = key;
			Step();
			Input.s_keyDown = KeyCode.None;
			Step();
		}

		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (mb.m_onEnabled && !mb.m_destroyed) Send(mb, "OnApplicationPause", paused, true);
		}

		public static void Reset()
		{
			var prefabs = new HashSet<GameObject>(s_prefabs.Values);
			foreach (GameObject go in s_objects.ToArray())
				if (go.m_transform.m_parent == null && !prefabs.Contains(go)) DestroyNow(go);
			s_coroutines.Clear(); s_invokes.Clear(); s_destroys.Clear();
			s_pendingScene = null; s_building = 0; s_fixedAccum = 0f;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Social.Reset();
			Resources.s_cache.Clear();
			Application.s_levelName = ""; Application.s_level = -1;
		}

		// ---- One frame ----
		public static void Step()
		{
			Time.BeginFrame(FrameTime);
			MonoBehaviour[] all = s_behaviours.ToArray();
			foreach (MonoBehaviour mb in all)
				if (mb.m_onEnabled && !mb.m_started) { mb.m_started = true; Message(mb, "Start"); }

			s_fixedAccum += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			while (Time.fixedDeltaTime > 0f && s_fixedAccum >= Time.fixedDeltaTime - 1e-6f)
			{
				s_fixedAccum -= Time.fixedDeltaTime;
				Time.s_deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_onEnabled && mb.m_started) Message(mb, "FixedUpdate");
				ResumeCoroutines(c => c.m_wait is WaitForFixedUpdate);
			}
			Time.s_deltaTime = frameDelta;

			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_onEnabled && mb.m_started) Message(mb, "Update");
			RunInvokes();
			ResumeCoroutines(Ready);
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_onEnabled && mb.m_started) Message(mb, "LateUpdate");
			// OnGUI runs once per frame here; Unity calls it several times per frame, once for
			// each GUI event such as layout and repaint.
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_onEnabled && mb.m_started) Message(mb, "OnGUI");

			ResumeCoroutines(c => c.m_wait is WaitForEndOfFrame);
			foreach (var d in s_destroys.ToArray())
				if (d.Value <= Time.time + 1e-4f) { s_destroys.Remove(d); if (!d.Key.m_destroyed) DestroyNow(d.Key); }
			if (s_pendingScene != null) { string n = s_pendingScene; s_pendingScene = null; DoLoadScene(n); }
		}

		// ---- Scenes ----
		internal static void RequestScene(string name) { s_pendingScene = name; }
		internal static string SceneName(int index) { return index >= 0 && index < s_sceneOrder.Count ? s_sceneOrder[index] : null; }

		static void DoLoadScene(string name)
		{
			if (name == null || !s_scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in s_objects.ToArray())
				if (go.m_transform.m_parent == null && !go.m_keep && !go.m_asset && !go.m_destroyed) DestroyNow(go);
			foreach (var d in s_destroys.ToArray()) if (d.Key.m_destroyed) s_destroys.Remove(d);
			Application.s_levelName = name;
			Application.s_level = s_sceneOrder.IndexOf(name);
			s_building++;
			try { s_scenes[name](); }
			finally { s_building--; }
			MonoBehaviour[] all = s_behaviours.ToArray();
			foreach (MonoBehaviour mb in all)
				if (!mb.m_awoken && Live(mb)) { mb.m_awoken = true; Message(mb, "Awake"); }
			foreach (MonoBehaviour mb in all)
				if (mb.m_awoken && mb.m_enabled && !mb.m_onEnabled && Live(mb)) { mb.m_onEnabled = true; Message(mb, "OnEnable"); }
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (mb.m_onEnabled && !mb.m_destroyed) Send(mb, "OnLevelWasLoaded", Application.s_level, true);
		}

		static bool Live(MonoBehaviour mb)
		{
			GameObject go = mb.m_gameObject;
			return !mb.m_destroyed && !go.m_destroyed && go.activeInHierarchy && !go.IsAsset;
		}

		// ---- Objects and components ----
		internal static void Register(GameObject go) { s_objects.Add(go); }

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in s_objects.ToArray()) if (!go.m_destroyed && !go.IsAsset) yield return go;
		}

		internal static IEnumerable<Object> FindObjects(Type type)
		{
			foreach (GameObject go in SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.m_components.ToArray()) if (type.IsInstanceOfType(c) && !c.m_destroyed) yield return c;
			}
		}

		internal static Component NewComponent(Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract) throw new ArgumentException("Can't add component of type " + type.Name);
			return (Component)Activator.CreateInstance(type, true);
		}

		internal static void Attach(GameObject go, Component c)
		{
			c.m_gameObject = go;
			go.m_components.Add(c);
			if (c is MonoBehaviour mb) s_behaviours.Add(mb);
		}

		// Brings the components of go and its children (or only one component) in line with their active state:
		// Awake once, OnEnable / OnDisable on each change; coroutines stop when the object goes inactive.
		internal static void Activate(GameObject go, Component only = null)
		{
			if (s_building > 0) return;
			var list = new List<MonoBehaviour>();
			if (only != null) { if (only is MonoBehaviour m) list.Add(m); }
			else Collect(go, list);
			foreach (MonoBehaviour mb in list)
			{
				if (mb.m_destroyed) continue;
				if (Live(mb))
				{
					if (!mb.m_awoken) { mb.m_awoken = true; Message(mb, "Awake"); }
					if (mb.m_enabled && !mb.m_onEnabled && Live(mb)) { mb.m_onEnabled = true; Message(mb, "OnEnable"); }
					else if (!mb.m_enabled && mb.m_onEnabled) { mb.m_onEnabled = false; Message(mb, "OnDisable"); }
				}
				else
				{
					if (mb.m_onEnabled) { mb.m_onEnabled = false; Message(mb, "OnDisable"); }
					if (!Live(mb)) StopCoroutines(mb);
				}
			}
		}

		static void Collect(GameObject go, List<MonoBehaviour> into)
		{
			foreach (Component c in go.m_components) if (c is MonoBehaviour mb) into.Add(mb);
			foreach (Transform ch in go.m_transform.m_children) Collect(ch.m_gameObject, into);
		}

		internal static void DestroyLater(Object obj, float delay)
		{
			s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_destroyed) return;
			if (obj is GameObject go)
			{
				var list = new List<MonoBehaviour>();
				Collect(go, list);
				foreach (MonoBehaviour mb in list)
					if (mb.m_onEnabled) { mb.m_onEnabled = false; Message(mb, "OnDisable"); }
				foreach (MonoBehaviour mb in list)
					if (mb.m_awoken && !mb.m_destroyed) Message(mb, "OnDestroy");
				if (go.m_transform.m_parent != null) go.m_transform.m_parent.m_children.Remove(go.m_transform);
				go.m_transform.m_parent = null;
				MarkDestroyed(go);
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					if (mb.m_onEnabled) { mb.m_onEnabled = false; Message(mb, "OnDisable"); }
					if (mb.m_awoken) Message(mb, "OnDestroy");
					Forget(mb);
				}
				c.m_gameObject.m_components.Remove(c);
				c.m_destroyed = true;
			}
			else obj.m_destroyed = true;
		}

		static void MarkDestroyed(GameObject go)
		{
			go.m_destroyed = true;
			s_objects.Remove(go);
			foreach (Component c in go.m_components)
			{
				c.m_destroyed = true;
				if (c is MonoBehaviour mb) Forget(mb);
			}
			foreach (Transform ch in go.m_transform.m_children.ToArray()) MarkDestroyed(ch.m_gameObject);
		}

		static void Forget(MonoBehaviour mb)
		{
			s_behaviours.Remove(mb);
			StopCoroutines(mb);
			s_invokes.RemoveAll(i => i.owner == mb);
		}

		// ---- Messages (by name, any visibility, base classes searched) ----
		static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.AssemblyQualifiedName + ":" + name;
			if (s_methods.TryGetValue(key, out MethodInfo[] found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			return s_methods[key] = list.ToArray();
		}

		// An engine message with no argument (Awake, Start, Update...); a returned IEnumerator runs as a coroutine.
		static void Message(MonoBehaviour mb, string name)
		{
			foreach (MethodInfo m in Methods(mb.GetType(), name))
				if (m.GetParameters().Length == 0) { Run(mb, m, null, name); return; }
		}

		// Calls a method by name with no argument and returns its result (for StartCoroutine(name)).
		internal static object CallForRoutine(MonoBehaviour mb, string name)
		{
			bool found;
			return Call(mb, name, null, false, out found, false);
		}

		// Calls a method by name with 0 or 1 argument; found tells whether a method took the call.
		static object Call(MonoBehaviour mb, string name, object arg, bool hasArg, out bool found, bool startRoutine = true)
		{
			MethodInfo zero = null, oneNoArg = null;
			foreach (MethodInfo m in Methods(mb.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { if (zero == null) zero = m; continue; }
				if (!hasArg) { if (oneNoArg == null) oneNoArg = m; continue; }
				if (Convert(arg, ps[0].ParameterType, out object conv)) { found = true; return Run(mb, m, new[] { conv }, startRoutine ? name : null); }
			}
			found = zero != null || oneNoArg != null;
			if (zero != null) return Run(mb, zero, null, startRoutine ? name : null);
			if (oneNoArg != null)
				Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + "\nCalling function " + name + " with no parameters but the function requires 1.");
			return null;
		}

		static bool Convert(object arg, Type to, out object conv)
		{
			conv = arg;
			if (arg == null) return !to.IsValueType;
			if (to.IsInstanceOfType(arg)) return true;
			if (arg is IConvertible && (to.IsPrimitive || to == typeof(string) || to.IsEnum))
			{
				try { conv = to.IsEnum ? Enum.ToObject(to, arg) : System.Convert.ChangeType(arg, to); return true; }
				catch (Exception) { return false; }
			}
			return false;
		}

		// Runs a message or named call; with a name, a returned IEnumerator is started as a coroutine.
		static object Run(MonoBehaviour mb, MethodInfo m, object[] args, string name)
		{
			object r;
			try { r = m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
			if (name != null && r is IEnumerator routine && !mb.m_destroyed) StartCoroutine(mb, routine);
			return r;
		}

		internal static bool Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
		{
			bool any = false;
			// A destroyed GameObject here just finds no receiver; in Unity calling SendMessage on
			// it throws MissingReferenceException.
			if (!go.m_destroyed)
				foreach (Component c in go.m_components.ToArray())
					if (c is MonoBehaviour mb && !mb.m_destroyed) any |= Send(mb, name, arg, hasArg);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
			return any;
		}

		static bool Send(MonoBehaviour mb, string name, object arg, bool hasArg)
		{
			bool found;
			Call(mb, name, arg, hasArg, out found);
			return found;
		}

		// ---- Invoke timers (scaled time) ----
		internal static void AddInvoke(MonoBehaviour mb, string name, float time)
		{
			s_invokes.Add(new InvokeEntry { owner = mb, name = name, at = Time.time + Math.Max(0f, time) });
		}
		internal static void CancelInvokes(MonoBehaviour mb, string name) { s_invokes.RemoveAll(i => i.owner == mb && (name == null || i.name == name)); }

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (e.at > Time.time + 1e-4f || !s_invokes.Contains(e)) continue;
				s_invokes.Remove(e);
				if (e.owner.m_destroyed) continue;
				bool found;
				Call(e.owner, e.name, null, false, out found);
				if (!found) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
			}
		}

		// ---- Coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (mb.m_destroyed || !mb.m_gameObject.activeInHierarchy || mb.m_gameObject.IsAsset)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { m_owner = mb, m_routine = routine };
			s_coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in s_coroutines.ToArray())
				if (c.m_owner == mb) { c.m_done = true; s_coroutines.Remove(c); }
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.m_routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more || co.m_done) { co.m_done = true; s_coroutines.Remove(co); return; }
			object y = co.m_routine.Current;
			co.m_yieldFrame = Time.frameCount;
			if (y is WaitForSeconds w) co.m_resumeAt = Time.time + w.m_seconds;
			else if (y is IEnumerator nested) y = StartCoroutine(co.m_owner, nested);
			co.m_wait = y;
		}

		static bool Ready(Coroutine c)
		{
			object w = c.m_wait;
			if (w is WaitForEndOfFrame || w is WaitForFixedUpdate) return false;
			if (w is Coroutine nested) return nested.m_done;
			if (w is WaitForSeconds) return Time.time + 1e-4f >= c.m_resumeAt && Time.frameCount > c.m_yieldFrame;
			return Time.frameCount > c.m_yieldFrame;
		}

		static void ResumeCoroutines(Predicate<Coroutine> ready)
		{
			foreach (Coroutine c in s_coroutines.ToArray())
				if (!c.m_done && ready(c)) Advance(c);
		}
	}
}
