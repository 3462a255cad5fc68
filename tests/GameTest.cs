// Runs the game as the example host runs it: a fresh engine and the game's static state as at start,
// the host's scene builders, and the host's typed commands. The log goes to Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset EngineLoop and from the game's writable statics as they stood
/// after Scenes.RegisterAll, with console output captured in Log until Dispose puts the old writer
/// back.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// The starting values of every writable static field, non-literal and not readonly, in the
	/// assembly that holds AdsManager; it is filled at the first construction only, after scene
	/// registration.
	/// </summary>
	static List<KeyValuePair<FieldInfo, object>> statics;
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter Log = new StringWriter();

	protected GameTest()
	{
		EngineLoop.Reset();
		if (statics == null)
		{
			Scenes.RegisterAll();
			statics = typeof(AdsManager).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsLiteral && !f.IsInitOnly)
				.Select(f => new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null)))).ToList();
		}
		// Each test gets a fresh Copy, so a test that fills a restored list or array leaves the
		// saved values untouched for the next one.
		foreach (var s in statics) s.Key.SetValue(null, Copy(s.Value));
		// The snapshot may hold another value, so TestPaid is forced back to false after the
		// restore.
		Purchaser.TestPaid = false;
		Console.SetOut(Log);
	}

	/// <summary>
	/// Arrays get a shallow Clone; an IList with a parameterless constructor becomes a new instance
	/// of its type holding the same elements; null and everything else, dictionaries too, come back
	/// as the same object.
	/// </summary>
	static object Copy(object v)
	{
		if (v is Array a) return a.Clone();
		if (!(v is IList l) || v.GetType().GetConstructor(Type.EmptyTypes) == null) return v;
		IList c = (IList)Activator.CreateInstance(v.GetType());
		foreach (object o in l) c.Add(o);
		return c;
	}

	/// <summary>
	/// The scene is loaded first and the loop then runs for the given seconds, which default to 0.
	/// </summary>
	protected void Start(string scene, float seconds = 0) { EngineLoop.LoadScene(scene); EngineLoop.Run(seconds); }
	protected void Do(params string[] commands) { foreach (string c in commands) Program.Run(c); }
	protected static GameObject Find(string name) { return EngineLoop.FindAny(name); }
	protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	public void Dispose() { Console.SetOut(console); }
}
