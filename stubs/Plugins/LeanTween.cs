// Stand-in for the LeanTween tween library (a plug-in script): LeanTween.move on an LTRect, cancel,
// LTRect and the LeanTweenType member the game uses, written from the callers. The tweens run in game
// time on a hidden runner object that is made on first use and kept across scenes.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeOutQuad }

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height)
	{
		rect = new Rect(x, y, width, height);
	}
}

public class LeanTween : MonoBehaviour
{
	class Move { public LTRect target; public Vector2 from, to; public float time, elapsed; public bool quad; }

	static LeanTween runner;
	static int lastId;
	List<Move> moves = new List<Move>();

	/// Moves the rect's x/y to `to` in `time` seconds; optional holds "ease", LeanTweenType pairs.
	public static int move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("LeanTween");
			DontDestroyOnLoad(go);
			runner = go.AddComponent<LeanTween>();
		}
		Move m = new Move { target = ltRect, from = new Vector2(ltRect.rect.x, ltRect.rect.y), to = to, time = time };
		for (int i = 0; optional != null && i + 1 < optional.Length; i += 2)
			if ((string)optional[i] == "ease")
				m.quad = (LeanTweenType)optional[i + 1] == LeanTweenType.easeOutQuad;
		runner.moves.RemoveAll(o => o.target == ltRect);
		runner.moves.Add(m);
		return ++lastId;
	}

	/// Ends the tweens of a GameObject; this stand-in only tweens LTRects, which belong to none.
	public static void cancel(GameObject gameObject)
	{
	}

	void Update()
	{
		foreach (Move m in moves.ToArray())
		{
			m.elapsed += Time.deltaTime;
			float t = m.time > 0f ? Mathf.Clamp01(m.elapsed / m.time) : 1f;
			if (m.quad)
				t = t * (2f - t);
			Rect r = m.target.rect;
			r.x = t >= 1f ? m.to.x : m.from.x + (m.to.x - m.from.x) * t;
			r.y = t >= 1f ? m.to.y : m.from.y + (m.to.y - m.from.y) * t;
			m.target.rect = r;
			if (t >= 1f)
				moves.Remove(m);
		}
	}
}
