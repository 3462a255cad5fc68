// The host: registers the scene builders, loads the first scene and runs the engine loop on typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		// Scene builders must be registered before any scene is loaded by name; with no argument
		// the first scene is Splash.
		Scenes.RegisterAll();
		EngineLoop.LoadScene(args.Length > 0 ? args[0] : "Splash");
		string line;
		// Input is read until it ends. Blank lines and lines starting with # are skipped, and quit
		// stops the loop. An exception from one command is printed after "!" and the next line
		// still runs, so the exit code is 0 either way.
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("! " + e.Message); }
		}
		return 0;
	}

	/// Runs one command line; the answers to show/prefs go to standard output.
	public static void Run(string line)
	{
		// The split stops at four parts, so the last part keeps its spaces: "send NameInput
		// set_text My Level" gives send, NameInput, set_text and "My Level".
		string[] p = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		switch (p[0])
		{
			case "scene": EngineLoop.LoadScene(p[1]); EngineLoop.Step(); break;
			case "wait": EngineLoop.Run(float.Parse(p[1], CultureInfo.InvariantCulture)); break;
			case "send": Send(p[1], p[2], p.Length > 3 ? ParseArg(p[3]) : null); EngineLoop.Step(); break;
			// The second object's 2D collider goes to the first object, and a BoxCollider2D is
			// added when it has none. Only scene, send, trigger, collide, leave and pause take an
			// engine step afterwards.
			case "trigger": Need(p[1]).SendMessage("OnTriggerEnter2D", ColliderOf(Need(p[2])), SendMessageOptions.DontRequireReceiver); EngineLoop.Step(); break;
			case "collide":
				GameObject other = Need(p[2]);
				// Both the 2D and the 3D enter messages are sent; with DontRequireReceiver, an
				// object that handles neither raises no error.
				Need(p[1]).SendMessage("OnCollisionEnter2D", new Collision2D(ColliderOf(other)), SendMessageOptions.DontRequireReceiver);
				Need(p[1]).SendMessage("OnCollisionEnter", new Collision(other.GetComponent<Collider>() ?? other.AddComponent<Collider>()), SendMessageOptions.DontRequireReceiver);
				EngineLoop.Step(); break;
			case "leave": Need(p[1]).SendMessage("OnCollisionExit", new Collision(Need(p[2]).GetComponent<Collider>() ?? Need(p[2]).AddComponent<Collider>()), SendMessageOptions.DontRequireReceiver); EngineLoop.Step(); break;
			case "click": EngineLoop.Click(float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture)); break;
			// The line is split again because p holds at most four parts. Drag takes the first
			// four numbers, and fewer numbers throw an exception, which the loop prints.
			case "drag": float[] d = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray(); EngineLoop.Drag(d[0], d[1], d[2], d[3]); break;
			// "type" is four characters long, so the text after it, trimmed, is what gets typed.
			case "type": EngineLoop.Type(line.Substring(4).Trim()); break;
			case "key": EngineLoop.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), p[1], true)); break;
			case "pause": EngineLoop.Pause(bool.Parse(p[1])); EngineLoop.Step(); break;
			case "show": Show(Need(p[1]).transform, ""); break;
			case "prefs": foreach (var kv in EngineLoop.Prefs) Console.WriteLine(kv.Key + " = " + kv.Value); break;
			default: Console.WriteLine("! unknown command: " + p[0]); break;
		}
	}

	static GameObject Need(string name)
	{
		GameObject go = EngineLoop.FindAny(name);
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	static object ParseArg(string s)
	{
		// The order decides the type: "3" becomes int 3, "3.5" becomes float 3.5, "true" becomes a
		// bool, and anything else stays a string.
		if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
		if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		if (bool.TryParse(s, out bool b)) return b;
		return s;
	}

	/// A button press: calls METHOD on every component of the object that has it, active or not, else
	/// on the object itself (a button that shows or hides it: SetActive true/false).
	public static void Send(string obj, string method, object arg)
	{
		bool found = false;
		// Each component's type chain is walked up to, but not including, Component. The first
		// method found with the right name and parameter count (none without an argument,
		// otherwise one) is called, and then the next component is checked.
		foreach (Component c in Need(obj).GetComponents<Component>())
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
				if (m == null) continue;
				object a = arg;
				// An enum parameter is built from the number, an object parameter takes the
				// argument as it is, and any other type is converted: int 2 for a float parameter
				// becomes 2f.
				if (a != null) { Type pt = m.GetParameters()[0].ParameterType; a = pt.IsEnum ? Enum.ToObject(pt, a) : pt == typeof(object) ? a : Convert.ChangeType(a, pt, CultureInfo.InvariantCulture); }
				object r = m.Invoke(c, a == null ? null : new[] { a });
				// A method that returns an IEnumerator is started as a coroutine on its
				// MonoBehaviour.
				if (r is System.Collections.IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
				found = true;
				break;
			}
		// When no component has SetActive, a bool argument shows or hides the object itself.
		if (!found && method == "SetActive" && arg is bool on) Need(obj).SetActive(on);
		else if (!found) Console.WriteLine("! " + obj + " has no " + method);
	}

	static Collider2D ColliderOf(GameObject go)
	{
		return go.GetComponent<Collider2D>() ?? go.AddComponent<BoxCollider2D>();
	}

	static void Show(Transform t, string indent)
	{
		GameObject go = t.gameObject;
		string texts = string.Join(" ", go.GetComponents<Component>().Select(TextOf).Where(s => s != null).Select(s => "\"" + s + "\""));
		Console.WriteLine(indent + go.name + (go.activeSelf ? "" : " (inactive)") + (texts.Length > 0 ? " " + texts : ""));
		// Each level of depth adds two spaces. Inactive objects are marked by activeSelf, and
		// every text on the object is listed in quotes.
		foreach (Transform c in t) Show(c, indent + "  ");
	}

	static string TextOf(Component c)
	{
		if (c is UnityEngine.UI.Text tx) return tx.text;
		if (c is TextMesh tm) return tm.text;
		if (c is GUIText gt) return gt.text;
		return null;
	}
}
